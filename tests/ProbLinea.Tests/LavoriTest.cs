/*
 * Drives each feature through Prova's helpers the way a player would. Avvia loads scene 0, runs
 * one second of play, then replays text commands such as "clicca" and "trascina". Each test then
 * reads scene objects by name with Trova and Testo, and reads the exercise's fields by reflection
 * with Campo. Settings such as small caps, background and volume are written to PlayerPrefs just
 * before Avvia, because Prova's constructor clears them. Speech and opened reports are checked
 * through the argument lines that the espeak-ng and xdg-open scripts put on PATH by Prova append
 * under the temporary HOME.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Una prova per ogni lavoro del programma, guidato come lo guida il giocatore.
/// </summary>
public class LavoriTest : Prova
{
    /// <summary>
    /// Indexed by pulsanteEsatto, which these tests treat as 1 or 2. Slot 0 is unused, so 3 - n
    /// picks the other button: with pulsanteEsatto 2, 3 - 2 = 1 gives PulsanteSinistra.
    /// </summary>
    static readonly string[] pulsanti = { "", "PulsanteSinistra", "PulsanteDestra" };
    /// <summary>
    /// Read with the same index as pulsanti, so testi[n] is the label paired with button
    /// pulsanti[n].
    /// </summary>
    static readonly string[] testi = { "", "TestoSinistra", "TestoDestra" };

    [Fact]
    public void Avvio_CaricaLaLinguaEApreIlMenu()
    {
        // Set before Avvia so the saved small-caps choice is in place when the first scene loads.
        PlayerPrefs.SetInt(PlayerPrefsController.MAIUSCOLETTO_KEY, 1);
        Avvia();
        // With no commands, scene 0 must hand over to the 10 menu within Avvia's one second of
        // play.
        Assert.Equal("Prob_Linea_Menu10", SceneManager.GetActiveScene().name);
        Assert.Equal("Avanti o indietro", Testo("Titolo"));
        Assert.Equal(FontStyles.SmallCaps, Trova<TMP_Text>("Titolo").fontStyle);
    }

    /// <summary>
    /// Each row gives a menu, the maximum it stores in IntPar1 and the exercise scene it opens; the
    /// 100 menu opens the Esercizi20 scene.
    /// </summary>
    [Theory]
    [InlineData("Prob_Linea_Menu10", 10, "Prob_Linea_Esercizi10")]
    [InlineData("Prob_Linea_Menu20", 20, "Prob_Linea_Esercizi20")]
    [InlineData("Prob_Linea_Menu100", 100, "Prob_Linea_Esercizi20")]
    public void Menu_LOpzioneScegliEsercizioEApreLaScena(string menu, int massimo, string scenaEsercizi)
    {
        // The "scena" command switches to the given menu before option 4 is clicked, so the values
        // checked come from that menu.
        Avvia("scena " + menu, "clicca PannelloOpzione4");
        Assert.Equal(4, ValoriStatici.GetNumeroEsercizio());
        Assert.Equal(massimo, ValoriStatici.GetIntPar1());
        // For example, with massimo 20 the expected title is "Salti sulla linea entro il 20 -
        // Salti".
        Assert.Equal("Salti sulla linea entro il " + massimo + " - Salti", ValoriStatici.GetStrPar3());
        Assert.Equal(menu, ValoriStatici.GetStrPar1());
        Assert.Equal(scenaEsercizi, SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void Problemi_AvantiFaIlProssimoERiportaIPersonaggiACasa()
    {
        // Option 1 is answered with the left and right buttons, so no numeric input exists and
        // Avanti starts disabled.
        Avvia("clicca PannelloOpzione1");
        Assert.NotEqual("", Testo("TestoProblema"));
        Assert.NotNull(GameObject.Find("PulsanteSinistra"));
        Assert.Null(GameObject.Find("InputNumerico"));
        Assert.Equal("10", Trova<ProbLinea_StepNumeri>("ProbLinea_StepLinea10").GetComponentInChildren<TMP_Text>().text);
        Assert.False(Trova<Button>("Bottone_Avanti").interactable);

        // Moving Lino onto the line and pressing the correct button, found from pulsanteEsatto, is
        // what enables Avanti.
        Comando("trascina ContenutoLino Contenitore3", "clicca " + pulsanti[Campo<int>(Esercizio, "pulsanteEsatto")]);
        Assert.True(Trova<Button>("Bottone_Avanti").interactable);
        Comando("clicca Bottone_Avanti");
        // After Avanti, Lino is back in his home container and Avanti is disabled again until the
        // next answer.
        Assert.Equal("ContenitoreLino", Trova<ProbLinea_Contenuto>("ContenutoLino").GetCell().name);
        Assert.False(Trova<Button>("Bottone_Avanti").interactable);
    }

    [Fact]
    public void RispostaConPulsante_ErrataPoiEsatta()
    {
        Avvia("clicca PannelloOpzione1");
        int esatto = Campo<int>(Esercizio, "pulsanteEsatto");
        // Labels are read before any click, because the single report row is later compared with
        // them.
        string etichettaErrata = Testo(testi[3 - esatto]);
        string etichettaEsatta = Testo(testi[esatto]);

        // A wrong click counts one error and shows faccinaNo, but leaves the problem open for
        // another try.
        Comando("clicca " + pulsanti[3 - esatto]);
        Assert.Equal("1", Testo("ContErrati"));
        Assert.Equal("faccinaNo", Trova<Image>("Faccina").sprite.name);

        // The right click after the error counts one success, locks both buttons and enables
        // Avanti.
        Comando("clicca " + pulsanti[esatto]);
        Assert.Equal("1", Testo("ContEsatti"));
        Assert.False(Trova<Button>("PulsanteSinistra").interactable || Trova<Button>("PulsanteDestra").interactable);
        Assert.True(Trova<Button>("Bottone_Avanti").interactable);
        // Single() requires exactly one report row for the problem, holding the correct label in
        // Parametro1 and the wrong one in DescrErrori.
        ReportEsercizio registrato = Campo<List<ReportEsercizio>>(Esercizio, "ListaReport").Single();
        Assert.Equal(etichettaEsatta, registrato.Parametro1);
        Assert.Equal(etichettaErrata, registrato.DescrErrori);
    }

    [Fact]
    public void RispostaConTastierino_ErrataEliminaEsatta()
    {
        Avvia("clicca PannelloOpzione2");
        int risultato = Campo<int>(Esercizio, "Risultato");
        TMP_InputField campo = Trova<TMP_InputField>("InputFieldCifre");

        // Two nines and Conferma submit 99, expected here to be wrong: one error and the field
        // coloured Colori.coloreErrato.
        Comando("clicca Tasto9", "clicca Tasto9", "clicca Conferma/Bottone_Tondo");
        Assert.Equal("1", Testo("ContErrati"));
        Assert.Equal(Colori.coloreErrato, campo.image.color);
        // Elimina empties the whole field and resets its colour to white.
        Comando("clicca Elimina/Bottone_Tondo");
        Assert.Equal("", campo.text);
        Assert.Equal(Color.white, campo.image.color);

        // Each digit of Risultato is typed with its own key; for example, 47 clicks Tasto4 and
        // then Tasto7.
        foreach (char cifra in risultato.ToString())
        {
            Comando("clicca Tasto" + cifra);
        }
        Comando("clicca Conferma/Bottone_Tondo");
        Assert.Equal("1", Testo("ContEsatti"));
        Assert.Equal(Colori.coloreEsatto, campo.image.color);
        // A correct answer makes the field read-only, removes the keypad panel and disables the
        // remaining round button.
        Assert.True(campo.readOnly);
        Assert.Null(GameObject.Find("PanelTastieraNumerica"));
        Assert.False(Trova<Button>("Bottone_Tondo").interactable);
        // The rejected 99 is kept as the error text of the only report row.
        Assert.Equal("99", Campo<List<ReportEsercizio>>(Esercizio, "ListaReport").Single().DescrErrori);
    }

    [Fact]
    public void PannelloFeedback_ImmaginiDellUtenteEConteggi()
    {
        // A 64×32 img_si.png is written to the feedback folder before start, and the face sprite's
        // texture width of 64 shows that this image is used.
        ScriviPng(Path.Combine(GestoreCartelle.GetPathCartellaFeedback(), "img_si.png"), 64, 32);
        Avvia("clicca PannelloOpzione1");
        EsattoErrato pannello = Trova<EsattoErrato>("EsattoErrato");
        Assert.Equal(64, Trova<Image>("Faccina").sprite.texture.width);

        pannello.SetConteggioEsatti(5);
        pannello.SetConteggioErrati(2);
        Assert.Equal("5", Testo("ContEsatti"));
        Assert.Equal("2", Testo("ContErrati"));
        // Errato followed by Resetta brings both counters back to 0 and the face back to the
        // user's image.
        pannello.Errato();
        pannello.Resetta();
        Assert.Equal("0", Testo("ContEsatti"));
        Assert.Equal("0", Testo("ContErrati"));
        Assert.Equal(64, Trova<Image>("Faccina").sprite.texture.width);
    }

    [Fact]
    public void Personaggi_SullaLineaEACasa()
    {
        Avvia("clicca PannelloOpzione1", "trascina ContenutoLino Contenitore3");
        ProbLinea_Contenuto lino = Trova<ProbLinea_Contenuto>("ContenutoLino");
        Assert.Equal("Contenitore3", lino.GetCell().name);
        // On the line Lino shows imgLino1; back home he shows imgLino2, and no object named Icon
        // is left.
        Assert.Equal("imgLino1", lino.GetComponent<Image>().sprite.name);

        Comando("trascina ContenutoLino ContenitoreLino");
        Assert.Equal("ContenitoreLino", lino.GetCell().name);
        Assert.Equal("imgLino2", lino.GetComponent<Image>().sprite.name);
        Assert.Null(GameObject.Find("Icon"));
    }

    [Fact]
    public void Parla_LeggeIlProblemaConEspeak()
    {
        Avvia("clicca PannelloOpzione1", "clicca Bottone_Parla");
        // Annotato waits for the espeak-ng script's file, which holds one argument per line: voice
        // and speed options first, then the problem text.
        string argomenti = Annotato("espeak-ng");
        Assert.Contains(Testo("TestoProblema"), argomenti);
        Assert.StartsWith("-v\nit\n-s\n180\n", argomenti);
    }

    [Fact]
    public void Stampa_ScriveIlReportEDLoApre()
    {
        Avvia("clicca PannelloOpzione1");
        string problema = Testo("TestoProblema");
        int esatto = Campo<int>(Esercizio, "pulsanteEsatto");
        // One wrong and one right answer before Stampa, so the PDF must read Esatti 1 - Errati 1.
        Comando("clicca " + pulsanti[3 - esatto], "clicca " + pulsanti[esatto], "clicca Bottone_Stampa");

        System.DateTime oggi = System.DateTime.Today;
        // The name uses unpadded year, month and day, then _1 for the first report of the day.
        string report = Path.Combine(GestoreCartelle.GetPathCartellaReport(), oggi.Year + "_" + oggi.Month + "_" + oggi.Day + "_1.pdf");
        Assert.Equal(report, Annotato("xdg-open").Trim());
        string testo = TestoPdf(report);
        // TestoPdf returns raw page content, so only literal strings are checked, and only the
        // problem text before its first full stop.
        foreach (string atteso in new[] { "Salti sulla linea", "Salti sulla linea entro il 10 - Avanti o indietro", "Esatti 1 - Errati 1", "Problema", "Risultato", "Errori", problema.Split('.')[0] })
        {
            Assert.Contains(atteso, testo);
        }
    }

    [Fact]
    public void Sfondo_QuelloSalvato()
    {
        // With sfondo_cielo saved, the scene holds its clone and not sfondo_prato's.
        PlayerPrefs.SetString(PlayerPrefsController.SFONDO_KEY, "sfondo_cielo");
        Avvia();
        Assert.NotNull(GameObject.Find("sfondo_cielo(Clone)"));
        Assert.Null(GameObject.Find("sfondo_prato(Clone)"));
    }

    [Fact]
    public void Volume_QuelloSalvatoEntroZeroEUno()
    {
        // A saved 1.5 is clamped to 1; a later 0.25 takes effect on the next scene load without
        // restarting.
        PlayerPrefs.SetFloat(PlayerPrefsController.VOLUME_KEY, 1.5f);
        Avvia();
        Assert.Equal(1f, AudioListener.volume);
        PlayerPrefs.SetFloat(PlayerPrefsController.VOLUME_KEY, 0.25f);
        Comando("scena Prob_Linea_Menu20");
        Assert.Equal(0.25f, AudioListener.volume);
    }

    [Fact]
    public void CelleDragDrop_ScambioTraDueCelleInverti()
    {
        // Celle builds cells and blocks without any exercise scene; with AccettaSempre, dropping
        // Blocco1 on the occupied CellaB swaps the two blocks.
        Celle celle = new Celle(GestoreDragDrop.TipoConfronto.AccettaSempre);
        Comando("trascina Blocco1 CellaB");
        Assert.Equal("CellaB", celle.Blocco("Blocco1").GetContenitore().name);
        Assert.Equal("CellaA", celle.Blocco("Blocco2").GetContenitore().name);
        Assert.Contains("Spostato", celle.registro.messaggi);

        // La seconda richiesta dello scambio è rifiutata: ognuno resta nella sua cella.
        celle.registro.rifiutaVerso = celle["CellaA"];
        Comando("trascina Blocco2 CellaB");
        Assert.Equal("CellaA", celle.Blocco("Blocco2").GetContenitore().name);
        Assert.Equal("CellaB", celle.Blocco("Blocco1").GetContenitore().name);
    }

    [Fact]
    public void OggDrag_TornaAlSuoPostoEOggDropNeScriveIlNome()
    {
        GameObject pezzo = new GameObject("Pezzo");
        pezzo.AddComponent<CanvasGroup>();
        pezzo.AddComponent<OggDrag>();
        pezzo.transform.position = new Vector3(1, 2, 0);
        GameObject bersaglio = new GameObject("Bersaglio");
        bersaglio.transform.position = new Vector3(5, 5, 0);
        bersaglio.AddComponent<OggDrop>().Attivo = true;

        // Output captures Console text during the drag: OggDrop writes the dropped object's name,
        // and the piece returns to x = 1 with raycasts blocked again.
        string scritto = Output(() => Comando("trascina Pezzo Bersaglio"));
        Assert.Equal("Pezzo", scritto.Trim());
        Assert.Equal(1f, pezzo.transform.position.x);
        Assert.True(pezzo.GetComponent<CanvasGroup>().blocksRaycasts);
    }

    [Fact]
    public void MostraAnimazione_ImpostaQualeAnimazione()
    {
        GameObject personaggio = new GameObject("Personaggio");
        Animator animatore = personaggio.AddComponent<Animator>();
        MostraAnimazione mostra = personaggio.AddComponent<MostraAnimazione>();
        // One frame runs first so the components are initialised before the parameter is set.
        Motore.EseguiFotogramma();
        mostra.SettaParametroAnimazione(3);
        Assert.Equal(3, animatore.GetInteger("QualeAnimazione"));
    }

    [Fact]
    public void NumeriDiversi_NumeriEListe()
    {
        // ListaNumeriInteri(3, 7, 5) must give each number from 3 to 7 exactly once; sorting makes
        // the order irrelevant.
        Assert.Equal(new[] { 3, 4, 5, 6, 7 }, NumeriDiversi.ListaNumeriInteri(3, 7, 5).OrderBy(n => n));
        Assert.InRange(NumeriDiversi.NumeroMigliaia(), 100, 999999);
        Assert.InRange(NumeriDiversi.NumeroUK(), 100, 9999);
        Assert.InRange(NumeriDiversi.NumeroH(), 30, 999);
        foreach (List<int> lista in new[] { NumeriDiversi.ListaNumeriMigliaia(4), NumeriDiversi.ListaNumeriUK(4), NumeriDiversi.ListaNumeriH(4) })
        {
            // Each list of four must hold four distinct positive numbers.
            Assert.Equal(4, lista.Distinct().Count(n => n > 0));
        }
    }

    [Fact]
    public void LocaleIDs_CinqueLingue()
    {
        Dictionary<SystemLanguage, string> lingue = new LocaleIDs().GetLanguageIdDict();
        // Dictionary values are compared in order, so the languages must come out as en, fr, it,
        // de, es.
        Assert.Equal(new[] { "en", "fr", "it", "de", "es" }, lingue.Values);
        Assert.Equal("it", lingue[SystemLanguage.Italian]);
    }
}
