using Xunit;

public class LavoriTest : Prova
{
    [Fact]
    public void Avvio_CaricaLaLinguaEApreIlMenu()
    {
        Avvia();
        Assert.Equal("Prob_Linea_Menu10", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal("Avanti o indietro", Testo("Titolo"));
    }
}
