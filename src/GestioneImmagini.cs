using System.IO;
using UnityEngine;

public static class GestioneImmagini
{
    /// <summary>
    /// Lo sprite dell'immagine PNG o JPEG indicata, o null se il file non è un'immagine.
    /// </summary>
    public static Sprite RecuperaSprite(string path)
    {
        Texture2D texture = new Texture2D(2, 2);

        if (texture.LoadImage(File.ReadAllBytes(path)) == false)
        {
            return null;
        }

        // Come in EsattoErrato: lo sprite è largo un'unità.
        return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), texture.width);
    }
}
