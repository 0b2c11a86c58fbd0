using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    /// <summary>
    /// Carica la scena che segue quella attiva nell'ordine di build.
    /// </summary>
    public void LoadNextScene()
    {
        int indiceScenaCorrente = SceneManager.GetActiveScene().buildIndex;
        SceneManager.LoadScene(indiceScenaCorrente + 1);
    }
}
