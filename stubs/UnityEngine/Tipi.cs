// Stand-in per il motore Unity: i tipi di valore, gli attributi e i servizi semplici che gli
// script chiamano (registro, numeri casuali, preferenze, JSON, immagini, suoni come righe di testo).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Each type keeps only the data scripts read back: colors and vectors are plain float fields,
    /// RequireComponent keeps a type for AddComponent, PlayerPrefs is a static dictionary,
    /// Texture2D gets only width and height, and Animator keeps integers by name.
    /// </summary>
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f); }
        }

        public static Color green
        {
            get { return new Color(0f, 1f, 0f); }
        }

        /// <summary>
        /// Compares exactly, while Unity's Color equality tolerates tiny float differences.
        /// </summary>
        public static bool operator ==(Color x, Color y)
        {
            return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        }

        public static bool operator !=(Color x, Color y)
        {
            return !(x == y);
        }

        public override bool Equals(object altro)
        {
            return altro is Color c && this == c;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(r, g, b, a);
        }

        /// <summary>
        /// Prints up to two decimals, so white gives RGBA(1, 1, 1, 1) where Unity writes three
        /// fixed decimals.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 operator +(Vector3 p, Vector3 q)
        {
            return new Vector3(p.x + q.x, p.y + q.y, p.z + q.z);
        }

        public static Vector3 operator -(Vector3 p, Vector3 q)
        {
            return new Vector3(p.x - q.x, p.y - q.y, p.z - q.z);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string testo)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string testo)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type tipo;

        public RequireComponent(Type tipo)
        {
            this.tipo = tipo;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public enum SystemLanguage
    {
        English,
        French,
        German,
        Italian,
        Spanish
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay
    }

    public sealed class WaitForSeconds
    {
        internal readonly float secondi;

        public WaitForSeconds(float secondi)
        {
            this.secondi = secondi;
        }
    }

    public sealed class WaitForEndOfFrame
    {
    }

    public static class Debug
    {
        public static void Log(object messaggio)
        {
            Console.WriteLine(messaggio);
        }

        public static void LogError(object messaggio)
        {
            Console.WriteLine("Errore: " + messaggio);
        }
    }

    public static class Mathf
    {
        /// <summary>
        /// Math.Clamp throws when minimo exceeds massimo; Unity's Mathf.Clamp does not throw.
        /// </summary>
        public static float Clamp(float valore, float minimo, float massimo)
        {
            return Math.Clamp(valore, minimo, massimo);
        }
    }

    public static class Random
    {
        /// <summary>
        /// Il massimo è escluso.
        /// </summary>
        public static int Range(int minimo, int massimo)
        {
            return minimo < massimo ? System.Random.Shared.Next(minimo, massimo) : minimo;
        }
    }

    public static class Application
    {
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        /// <summary>
        /// La cartella dei dati dell'utente, sotto HOME.
        /// </summary>
        public static string persistentDataPath
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "", ".local", "share", "SaltiSullaLinea"); }
        }
    }

    public static class Input
    {
        /// <summary>
        /// Il programma ospite la imposta durante un trascinamento.
        /// </summary>
        public static Vector3 mousePosition { get; set; }
    }

    /// <summary>
    /// Le preferenze restano in memoria per la durata del programma.
    /// </summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity saves prefs to disk across runs; nothing is written here.
        /// </summary>
        static readonly Dictionary<string, object> valori = new Dictionary<string, object>();

        public static bool HasKey(string chiave)
        {
            return valori.ContainsKey(chiave);
        }

        public static void DeleteAll()
        {
            valori.Clear();
        }

        static T Leggi<T>(string chiave, T predefinito)
        {
            return valori.TryGetValue(chiave, out object valore) && valore is T letto ? letto : predefinito;
        }

        public static string GetString(string chiave, string predefinito = "")
        {
            return Leggi(chiave, predefinito);
        }

        public static void SetString(string chiave, string valore)
        {
            valori[chiave] = valore;
        }

        public static int GetInt(string chiave, int predefinito = 0)
        {
            return Leggi(chiave, predefinito);
        }

        public static void SetInt(string chiave, int valore)
        {
            valori[chiave] = valore;
        }

        public static float GetFloat(string chiave, float predefinito = 0f)
        {
            return Leggi(chiave, predefinito);
        }

        public static void SetFloat(string chiave, float valore)
        {
            valori[chiave] = valore;
        }
    }

    /// <summary>
    /// I campi pubblici delle classi [Serializable], attraverso System.Text.Json.
    /// </summary>
    public static class JsonUtility
    {
        /// <summary>
        /// Reads public fields and properties only; Unity's JsonUtility also fills private
        /// [SerializeField] fields and ignores properties.
        /// </summary>
        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }

    public class Texture2D : Object
    {
        public int width, height;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// Prende le misure di un PNG o di un JPEG dalla sua intestazione; false per altri dati.
        /// </summary>
        public bool LoadImage(byte[] dati)
        {
            if (dati.Length >= 24 && dati[0] == 0x89 && dati[1] == 'P' && dati[2] == 'N' && dati[3] == 'G')
            {
                width = Intero(dati, 16, 4);
                height = Intero(dati, 20, 4);
                return true;
            }
            if (dati.Length < 4 || dati[0] != 0xFF || dati[1] != 0xD8)
            {
                return false;
            }
            for (int i = 2; i + 9 < dati.Length && dati[i] == 0xFF; i += 2 + Intero(dati, i + 2, 2))
            {
                if (dati[i + 1] >= 0xC0 && dati[i + 1] <= 0xC3)
                {
                    height = Intero(dati, i + 5, 2);
                    width = Intero(dati, i + 7, 2);
                    return true;
                }
            }
            return false;
        }

        static int Intero(byte[] dati, int inizio, int lunghezza)
        {
            int valore = 0;
            for (int i = inizio; i < inizio + lunghezza; i++)
            {
                valore = (valore << 8) | dati[i];
            }
            return valore;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        /// <summary>
        /// rect, pivot and pixelsPerUnit are ignored; Unity keeps them on the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture };
        }
    }

    public class AudioClip : Object
    {
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Scrive una riga con il nome del suono.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 posizione)
        {
            Console.WriteLine("Suono " + (clip == null ? "(nessuno)" : clip.name));
        }
    }

    public class Camera : Behaviour
    {
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> interi = new Dictionary<string, int>();

        public void SetInteger(string nome, int valore)
        {
            interi[nome] = valore;
        }

        public int GetInteger(string nome)
        {
            return interi.TryGetValue(nome, out int valore) ? valore : 0;
        }
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public int sortingOrder;
    }

    public class CanvasGroup : Behaviour
    {
        public bool blocksRaycasts = true;
    }
}
