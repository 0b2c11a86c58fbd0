using System;
using System.IO;
using System.Reflection;
using System.Text;
using iTextSharp.text.pdf;
using SkiaSharp;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Ogni prova parte da un motore vuoto con le scene di avvio/, una HOME temporanea e finti
/// espeak-ng e xdg-open che annotano i loro argomenti in HOME.
/// </summary>
public abstract class Prova : IDisposable
{
    protected readonly string casa = Directory.CreateTempSubdirectory("problinea").FullName;
    static readonly string percorsoOriginale = Environment.GetEnvironmentVariable("PATH");

    protected Prova()
    {
        Environment.SetEnvironmentVariable("HOME", casa);
        string bin = Directory.CreateDirectory(Path.Combine(casa, "bin")).FullName;
        foreach (string programma in new[] { "espeak-ng", "xdg-open" })
        {
            string script = Path.Combine(bin, programma);
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$@\" >> '" + Path.Combine(casa, programma + ".txt") + "'\n");
            File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        }
        Environment.SetEnvironmentVariable("PATH", bin + ":" + percorsoOriginale);
        Motore.Azzera();
        PlayerPrefs.DeleteAll();
        CostruttoreScene.Registra();
    }

    public void Dispose()
    {
        Motore.Azzera();
        Environment.SetEnvironmentVariable("PATH", percorsoOriginale);
        // I finti programmi partono in disparte e possono ancora scrivere in HOME: si riprova.
        for (int i = 0; ; i++)
        {
            try
            {
                Directory.Delete(casa, true);
                return;
            }
            catch (IOException) when (i < 50)
            {
                System.Threading.Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// Come il programma: la scena 0, un secondo di gioco, poi i comandi del giocatore.
    /// </summary>
    protected static void Avvia(params string[] comandi)
    {
        SceneManager.LoadScene(0);
        Comandi.Secondo();
        Comando(comandi);
    }

    protected static void Comando(params string[] comandi)
    {
        foreach (string riga in comandi)
        {
            Comandi.Esegui(riga);
        }
    }

    protected static T Trova<T>(string nome)
    {
        return GameObject.Find(nome).GetComponent<T>();
    }

    protected static string Testo(string nome)
    {
        return Trova<TMPro.TMP_Text>(nome).text;
    }

    protected static ProbLinea_Esercizi10 Esercizio
    {
        get { return Trova<ProbLinea_Esercizi10>("Esercizio"); }
    }

    protected static T Campo<T>(object oggetto, string nome)
    {
        return (T)oggetto.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oggetto);
    }

    protected static object Chiama(object oggetto, string nome, params object[] argomenti)
    {
        return oggetto.GetType().GetMethod(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(oggetto, argomenti);
    }

    /// <summary>
    /// Cosa il programma ha scritto sull'output mentre eseguiva l'azione.
    /// </summary>
    protected static string Output(Action azione)
    {
        TextWriter prima = Console.Out;
        StringWriter scritto = new StringWriter();
        Console.SetOut(scritto);
        try
        {
            azione();
        }
        finally
        {
            Console.SetOut(prima);
        }
        return scritto.ToString();
    }

    /// <summary>
    /// Le righe annotate dal finto programma, attese fino a cinque secondi.
    /// </summary>
    protected string Annotato(string programma)
    {
        string file = Path.Combine(casa, programma + ".txt");
        for (int i = 0; i < 100 && !File.Exists(file); i++)
        {
            System.Threading.Thread.Sleep(50);
        }
        System.Threading.Thread.Sleep(50);
        return File.ReadAllText(file);
    }

    protected static void ScriviPng(string percorso, int larghezza, int altezza)
    {
        using SKBitmap bitmap = new SKBitmap(larghezza, altezza, SKColorType.Rgb888x, SKAlphaType.Opaque);
        bitmap.Erase(SKColors.Yellow);
        File.WriteAllBytes(percorso, bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray());
    }

    /// <summary>
    /// Il testo dei contenuti delle pagine di un PDF, decompressi.
    /// </summary>
    protected static string TestoPdf(string percorso)
    {
        PdfReader lettore = new PdfReader(percorso);
        StringBuilder testo = new StringBuilder();
        for (int pagina = 1; pagina <= lettore.NumberOfPages; pagina++)
        {
            testo.Append(Encoding.Latin1.GetString(lettore.GetPageContent(pagina)));
        }
        return testo.ToString();
    }
}
