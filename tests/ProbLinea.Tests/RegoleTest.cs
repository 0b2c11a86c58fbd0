/*
 * Checks the rules, branches and failure paths behind the features: language fallback, the key
 * range each exercise draws, text and answer of each problem in the exercise's table, frame
 * timing, keypad limits, drag and drop in each comparison mode, report files and background
 * choice. It reuses Prova's scene driver and reflection helpers, and calls several exercise
 * methods directly instead of clicking. Loops that generate problems run inside SenzaBlocchi, so a
 * problem that never finishes fails after 30 seconds. Within one test, Motore.Azzera empties the
 * engine before each new Celle setup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Le regole, i rami e i casi d'errore su cui poggiano i lavori.
/// </summary>
public class RegoleTest : Prova
{
    /// <summary>
    /// Problem methods whose numeric answer is an amount rather than a point on the line; for
    /// these, Risultato is checked against 1..massimo - minimo instead of minimo..massimo.
    /// </summary>
    static readonly string[] risposteNonPosizioni = { "Problema64", "Problema65", "Problema66", "Problema67", "Problema75", "Problema76", "Problema78" };

    [Fact]
    public void Lingua_NonSupportataFileMancanteEChiaveIgnota()
    {
        // English is saved, yet the current language stays it, so a language that cannot be loaded
        // falls back to Italian.
        PlayerPrefs.SetString(PlayerPrefsController.LINGUA_KEY, "en");
        Avvia();
        Assert.Equal("it", LocalisationManager.instance.GetLinguaCorrente());
        LocalisedText titolo = Trova<LocalisedText>("Titolo");
        // An unknown key is displayed as the key itself, in normal style.
        titolo.key = "chiave_ignota";
        titolo.RefreshText();
        Assert.Equal("chiave_ignota", Testo("Titolo"));
        Assert.Equal(FontStyles.Normal, Trova<TMP_Text>("Titolo").fontStyle);

        // Loading a missing file prints Cannot find file but leaves the manager ready, and a key
        // looked up afterwards comes back as itself.
        Assert.Contains("Cannot find file", Output(() => LocalisationManager.instance.LoadLanguageFile("xx")));
        Assert.True(LocalisationManager.instance.GetIsReady());
        Assert.Equal("prob_linea_vicini", LocalisationManager.instance.GetLocalisedValue("prob_linea_vicini"));
    }

    /// <summary>
    /// Each row gives the option and the inclusive range numProblema may take: options 1 to 5 use
    /// separate ranges within 1-84, while option 6 covers 1 to 130.
    /// </summary>
    [Theory]
    [InlineData(1, 1, 10)]
    [InlineData(2, 11, 39)]
    [InlineData(3, 40, 47)]
    [InlineData(4, 48, 73)]
    [InlineData(5, 74, 84)]
    [InlineData(6, 1, 130)]
    public void CreaProblema_LaChiaveStaNelleCorsieDellEsercizio(int esercizio, int primo, int ultimo)
    {
        Avvia("clicca PannelloOpzione" + esercizio);
        ProbLinea_Esercizi10 esercizio10 = Esercizio;
        SenzaBlocchi(() =>
        {
            // A hundred draws make each end of the range likely to be hit, and every draw must
            // stay inside it.
            for (int i = 0; i < 100; i++)
            {
                esercizio10.CreaProblema();
                Assert.InRange(Campo<int>(esercizio10, "numProblema"), primo, ultimo);
            }
        });
    }

    /// <summary>
    /// Un problema che non termina fa fallire la prova invece di fermare tutte le prove.
    /// </summary>
    static void SenzaBlocchi(Action prova)
    {
        // Task.Run moves the work to the thread pool so Wait can return false after 30 seconds,
        // which fails the assertion with the message.
        Assert.True(Task.Run(prova).Wait(TimeSpan.FromSeconds(30)), "un problema non termina");
    }

    /// <summary>
    /// Ogni chiave da 1 a 130, molte volte, sulla linea da 0 a 10 e su una finestra del 100: un testo,
    /// una risposta, e una posizione sempre sulla linea mostrata.
    /// </summary>
    [Theory]
    [InlineData("Prob_Linea_Menu10")]
    [InlineData("Prob_Linea_Menu100")]
    public void OgniProblema_DaTestoERispostaSenzaBloccarsi(string menu)
    {
        // Option 6 fills dictProblemi with every problem; the 100 menu checks a moving window
        // instead of the fixed 0-10 line.
        Avvia("scena " + menu, "clicca PannelloOpzione6");
        ProbLinea_Esercizi10 esercizio = Esercizio;
        Dictionary<int, Action> problemi = Campo<Dictionary<int, Action>>(esercizio, "dictProblemi");
        SenzaBlocchi(() =>
        {
            // Thirty new exercises give thirty line windows, and every problem in the table is
            // generated on each of them.
            for (int volta = 0; volta < 30; volta++)
            {
                esercizio.GeneraEsercizio();
                int minimo = Campo<int>(esercizio, "numeroMinimo"), massimo = Campo<int>(esercizio, "numeroMassimo");
                Assert.Equal(minimo.ToString(), Trova<ProbLinea_StepNumeri>("ProbLinea_StepLinea0").GetComponentInChildren<TMP_Text>().text);
                if (menu == "Prob_Linea_Menu100")
                {
                    // On the 100 menu the window spans 20 from minimo, which lies between 15 and
                    // 79; for example, minimo 40 labels step 20 with 60.
                    Assert.InRange(minimo, 15, 79);
                    Assert.Equal((minimo + 20).ToString(), Trova<ProbLinea_StepNumeri>("ProbLinea_StepLinea20").GetComponentInChildren<TMP_Text>().text);
                }
                foreach (KeyValuePair<int, Action> problema in problemi)
                {
                    problema.Value();
                    Assert.NotEqual("", Testo("TestoProblema"));
                    // Without the numeric input the answer is a button, 1 or 2. Otherwise
                    // Risultato is either an amount from 1 to the window width (for example 1 to
                    // 10 on 0-10) or a position on the shown line.
                    if (GameObject.Find("InputNumerico") == null)
                    {
                        Assert.InRange(Campo<int>(esercizio, "pulsanteEsatto"), 1, 2);
                    }
                    else if (risposteNonPosizioni.Contains(problema.Value.Method.Name))
                    {
                        Assert.InRange(Campo<int>(esercizio, "Risultato"), 1, massimo - minimo);
                    }
                    else
                    {
                        Assert.InRange(Campo<int>(esercizio, "Risultato"), minimo, massimo);
                    }
                }
            }
        });
    }

    [Fact]
    public void Tempi_ProblemaEAvantiDopoTreDecimi()
    {
        Avvia("clicca PannelloOpzione1");
        // Reloading the exercise scene directly restarts its timers before frames are counted.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Prob_Linea_Esercizi10");
        Motore.EseguiFotogramma();
        // Counting the frame above, the text is still empty after 17 frames and shown after 19, so
        // the delay ends between them.
        Fotogrammi(16);
        Assert.Equal("", Testo("TestoProblema"));
        Fotogrammi(2);
        Assert.NotEqual("", Testo("TestoProblema"));

        // The same threshold holds from a correct answer to Avanti: disabled after 17 frames,
        // enabled after 19.
        Esercizio.ConfermaPulsante(Campo<int>(Esercizio, "pulsanteEsatto"));
        Fotogrammi(17);
        Assert.False(Trova<Button>("Bottone_Avanti").interactable);
        Fotogrammi(2);
        Assert.True(Trova<Button>("Bottone_Avanti").interactable);
    }

    static void Fotogrammi(int quanti)
    {
        for (int i = 0; i < quanti; i++)
        {
            Motore.EseguiFotogramma();
        }
    }

    [Fact]
    public void Tastierino_CampoVuotoDueCifreESolaLettura()
    {
        Avvia("clicca PannelloOpzione2");
        TMP_InputField campo = Trova<TMP_InputField>("InputFieldCifre");
        // Conferma on an empty field changes neither counter.
        Comando("clicca Conferma/Bottone_Tondo");
        Assert.Equal("0", Testo("ContErrati"));
        Assert.Equal("0", Testo("ContEsatti"));

        // The field takes at most two digits, so keys 1, 2, 3 give 12.
        Comando("clicca Tasto1", "clicca Tasto2", "clicca Tasto3");
        Assert.Equal("12", campo.text);
        Comando("clicca Elimina/Bottone_Tondo");
        // With the text box switched off, key presses no longer reach the field, which stays empty
        // after Elimina.
        Trova<InputNumerico>("InputNumerico").CasellaTestoAttiva(false);
        Comando("clicca Tasto4");
        Assert.Equal("", campo.text);
    }

    [Fact]
    public void EsattoErrato_SuonoDiFineEMuto()
    {
        Avvia("clicca PannelloOpzione1");
        EsattoErrato pannello = Trova<EsattoErrato>("EsattoErrato");
        // Esatto(true) plays the end sound, printing audioFinito; with the second argument true no
        // sound line is printed, yet both calls count, giving 2.
        Assert.Contains("audioFinito", Output(() => pannello.Esatto(true)));
        Assert.DoesNotContain("Suono", Output(() => pannello.Esatto(false, true)));
        Assert.Equal(2, pannello.GetConteggioEsatti());
    }

    [Fact]
    public void Personaggi_ScambioCopiaAggiuntaEPrimoRimosso()
    {
        Avvia("clicca PannelloOpzione1");
        // Called by reflection to put three characters on the board.
        Chiama(Esercizio, "ImpostaNumeroPersonaggi", 3);
        // Dropping Lino on Marcella's cell swaps them: Lino takes Contenitore5, and Marcella moves
        // to Contenitore3 keeping her line sprite imgMarcella1.
        Comando("trascina ContenutoLino Contenitore3", "trascina ContenutoMarcella Contenitore5", "trascina ContenutoLino Contenitore5");
        Assert.Equal("Contenitore5", Trova<ProbLinea_Contenuto>("ContenutoLino").GetCell().name);
        Assert.Equal("Contenitore3", Trova<ProbLinea_Contenuto>("ContenutoMarcella").GetCell().name);
        Assert.Equal("imgMarcella1", Trova<Image>("ContenutoMarcella").sprite.name);

        ProbLinea_GestoreDragDrop gestore = Trova<ProbLinea_GestoreDragDrop>("GestoreDragDrop");
        // Adding Pinco to an empty container places a clone in Lino's home. RimuoviPrimoContenuto
        // then empties that home after a second, while the original Pinco stays in the scene.
        gestore.AggiungiContenutoInContenitoreVuoto(Trova<ProbLinea_Contenuto>("ContenutoPinco"));
        ProbLinea_Contenitore casaLino = Trova<ProbLinea_Contenitore>("ContenitoreLino");
        Assert.Equal("ContenutoPinco(Clone)", casaLino.GetItem().name);
        gestore.RimuoviPrimoContenuto();
        Comandi.Secondo();
        Assert.True(casaLino.GetItem() == null);
        Assert.NotNull(GameObject.Find("ContenutoPinco"));
    }

    [Fact]
    public void Personaggi_CaseScambiateTornanoACasaConAvanti()
    {
        Avvia("clicca PannelloOpzione1");
        Chiama(Esercizio, "ImpostaNumeroPersonaggi", 2);
        // Dropping Lino on Marcella's home swaps the homes as well.
        Comando("trascina ContenutoLino ContenitoreMarcella");
        ProbLinea_Contenuto lino = Trova<ProbLinea_Contenuto>("ContenutoLino");
        ProbLinea_Contenuto marcella = Trova<ProbLinea_Contenuto>("ContenutoMarcella");
        Assert.Equal("ContenitoreLino", marcella.GetCell().name);
        // Repeated twice: each Avanti must return both characters to their own homes, checked by
        // parent transform, with their home sprites.
        for (int avanti = 0; avanti < 2; avanti++)
        {
            Chiama(Esercizio, "ImpostaNumeroPersonaggi", 2);
            // The correct button and one second of play enable Avanti before it is clicked.
            Esercizio.ConfermaPulsante(Campo<int>(Esercizio, "pulsanteEsatto"));
            Comandi.Secondo();
            Comando("clicca Bottone_Avanti");
            Assert.False(Trova<Button>("Bottone_Avanti").interactable);
            Assert.Equal("ContenitoreLino", lino.transform.parent.name);
            Assert.Equal("ContenitoreMarcella", marcella.transform.parent.name);
            Assert.Equal("imgLino2", lino.GetComponent<Image>().sprite.name);
            Assert.Equal("imgMarcella2", marcella.GetComponent<Image>().sprite.name);
        }
    }

    /// <summary>
    /// Clears the log before the drag so the list returned holds only the messages of this drop;
    /// the list is the registro's own, not a copy.
    /// </summary>
    static List<string> Lascia(Celle celle, string blocco, string destinazione)
    {
        celle.registro.messaggi.Clear();
        Comando("trascina " + blocco + " " + destinazione);
        return celle.registro.messaggi;
    }

    [Fact]
    public void GestoreDragDrop_OgniModoDiConfronto()
    {
        // Il gestore sta sotto il pannello delle facce, che conta Esatto ed Errato.
        Avvia("clicca PannelloOpzione1");
        EsattoErrato pannello = Trova<EsattoErrato>("EsattoErrato");
        // In this mode the drop on CellaB is refused and Blocco1 stays; once CellaB is renamed
        // CellaA, the cell names match and the drop succeeds.
        Celle celle = new Celle(GestoreDragDrop.TipoConfronto.ConfrontaContenitori);
        celle["CellaA"].transform.parent.SetParent(pannello.transform);
        Assert.Equal(new[] { "Errato" }, Lascia(celle, "Blocco1", "CellaB"));
        Assert.Equal("CellaA", celle.Blocco("Blocco1").GetContenitore().name);
        Contenitore_DragDrop cellaB = celle["CellaB"];
        cellaB.name = "CellaA";
        // Dropping on a block resolves to its cell; the swap logs two Esatto and two Spostato, and
        // the panel ends with 2 right and the earlier 1 wrong.
        Assert.Equal(new[] { "Esatto", "Esatto", "Spostato", "Spostato" }, Lascia(celle, "Blocco1", "Blocco2"));
        Assert.Same(cellaB, celle.Blocco("Blocco1").GetContenitore());
        Assert.Equal(2, pannello.GetConteggioEsatti());
        Assert.Equal(1, pannello.GetConteggioErrati());

        Motore.Azzera();
        // ConfrontaContenuto compares the dragged block with the one in the target cell, so
        // renaming Blocco2 to Blocco1 makes them match.
        celle = new Celle(GestoreDragDrop.TipoConfronto.ConfrontaContenuto);
        Assert.Equal(new[] { "Errato" }, Lascia(celle, "Blocco1", "CellaB"));
        celle.Blocco("Blocco2").name = "Blocco1";
        Assert.Contains("Esatto", Lascia(celle, "Blocco1", "CellaB"));
        Assert.DoesNotContain("Errato", celle.registro.messaggi);

        Motore.Azzera();
        celle = new Celle(GestoreDragDrop.TipoConfronto.ConfrontaTag);
        // ConfrontaTag matches on tags: Frutto onto Verdura fails, Frutto onto Frutto succeeds.
        celle.Blocco("Blocco1").tag = "Frutto";
        celle.Blocco("Blocco2").tag = "Verdura";
        Assert.Equal(new[] { "Errato" }, Lascia(celle, "Blocco1", "CellaB"));
        celle.Blocco("Blocco2").tag = "Frutto";
        Assert.Contains("Esatto", Lascia(celle, "Blocco1", "CellaB"));

        Motore.Azzera();
        celle = new Celle(GestoreDragDrop.TipoConfronto.AccettaSempre);
        // AccettaSempre only reports the move, with no Esatto or Errato.
        Assert.Equal(new[] { "Spostato" }, Lascia(celle, "Blocco3", "CellaC"));
    }

    [Fact]
    public void CelleDragDrop_SoloDragDisabilitataSoloDropEClonazione()
    {
        Celle celle = new Celle(GestoreDragDrop.TipoConfronto.AccettaSempre);
        // Neither drop logs anything, and Blocco4 stays in CellaE.
        Assert.Empty(Lascia(celle, "Blocco1", "CellaD"));
        Assert.Empty(Lascia(celle, "Blocco4", "CellaC"));
        Assert.Equal("CellaE", celle.Blocco("Blocco4").GetContenitore().name);

        // Once Blocco3 is in CellaC, it can no longer be dragged out to CellaB.
        Lascia(celle, "Blocco3", "CellaC");
        Assert.Empty(Lascia(celle, "Blocco3", "CellaB"));
        Assert.Equal("CellaC", celle.Blocco("Blocco3").GetContenitore().name);

        // With clonaSorgente on CellaA, dropping Blocco1 on CellaC leaves Blocco1 in CellaA and
        // puts a block named Blocco1 in CellaC, while Blocco3, which was there, is removed.
        celle["CellaA"].clonaSorgente = true;
        Lascia(celle, "Blocco1", "CellaC");
        celle["CellaC"].AggiornaMioContenuto();
        Assert.Equal("Blocco1", celle["CellaC"].GetContenutoCellaCorrente().name);
        Assert.Equal("CellaA", celle.Blocco("Blocco1").GetContenitore().name);
        Assert.Null(GameObject.Find("Blocco3"));
    }

    [Fact]
    public void CelleDragDrop_TestoImmagineEBlocchiDaCodice()
    {
        Celle celle = new Celle(GestoreDragDrop.TipoConfronto.AccettaSempre);
        // InserisciImmagine loads the PNG file into the sprite of the block in CellaA, as the
        // 40-pixel width confirms.
        celle["CellaA"].ScriviTesto("mela");
        Assert.Equal("mela", celle["CellaA"].GetTesto());
        string png = Path.Combine(casa, "mela.png");
        ScriviPng(png, 40, 20);
        celle["CellaA"].InserisciImmagine(png);
        Assert.Equal(40, celle.Blocco("Blocco1").GetComponent<Image>().sprite.texture.width);

        // AggiungiContenutoCella moves a block by code; RimuoviContenutoCella destroys it, which
        // shows after one more second.
        celle["CellaC"].AggiungiContenutoCella(celle.Blocco("Blocco2"));
        Assert.Equal("CellaC", celle.Blocco("Blocco2").GetContenitore().name);
        celle["CellaC"].RimuoviContenutoCella();
        Comandi.Secondo();
        Assert.Null(GameObject.Find("Blocco2"));
    }

    [Fact]
    public void Report_NomiProgressiviTestoEImmagini()
    {
        Avvia("clicca PannelloOpzione1");
        StampaReport stampa = Trova<StampaReport>("Esercizio");
        stampa.InserisciRigaReport("Prima riga del quaderno");
        // false leaves out the score line and true adds it: the text report has no Esatti, while
        // the image report shows Esatti 0 - Errati 0.
        stampa.StampaDocumentoTesto(false);
        for (int i = 0; i < 3; i++)
        {
            // Three 8×8 PNGs in the temporary folder become three image objects in the second PDF,
            // counted by /Subtype/Image in its raw bytes.
            ScriviPng(Path.Combine(GestoreCartelle.GetPathCartellaFileTemporanei(), i + ".png"), 8, 8);
        }
        stampa.StampaTabellaImmagini(true, 2);

        // Sorting by name puts the first report, ending _1, before the second, ending _2.
        string[] report = Directory.GetFiles(GestoreCartelle.GetPathCartellaReport()).OrderBy(f => f).ToArray();
        Assert.EndsWith("_1.pdf", report[0]);
        Assert.EndsWith("_2.pdf", report[1]);
        Assert.Contains("Prima riga del quaderno", TestoPdf(report[0]));
        Assert.DoesNotContain("Esatti", TestoPdf(report[0]));
        Assert.Contains("Esatti 0 - Errati 0", TestoPdf(report[1]));
        string pdf = Encoding.Latin1.GetString(File.ReadAllBytes(report[1]));
        Assert.Equal(3, pdf.Split("/Subtype/Image").Length - 1);
    }

    [Fact]
    public void Sfondo_SalvatoNonPiuInElencoCambioEIdIgnoto()
    {
        // A saved background that is no longer offered falls back to sfondo_prato.
        PlayerPrefs.SetString(PlayerPrefsController.SFONDO_KEY, "sfondo_vecchio");
        Avvia();
        BackgroundLoader sfondo = Trova<BackgroundLoader>("Sfondo");
        Assert.Equal("sfondo_prato", sfondo.GetNomeSfondoCorrente());
        // Surrounding spaces are trimmed, so " sfondo_cielo " loads sfondo_cielo, and the old
        // background is gone after one second.
        sfondo.LoadBackground(" sfondo_cielo ");
        Comandi.Secondo();
        Assert.Null(GameObject.Find("sfondo_prato(Clone)"));
        Assert.NotNull(GameObject.Find("sfondo_cielo(Clone)"));
        // An unknown id is printed and the current background stays.
        Assert.Contains("sfondo_ignoto", Output(() => sfondo.LoadBackground("sfondo_ignoto")));
        Assert.Equal("sfondo_cielo", sfondo.GetNomeSfondoCorrente());
    }
}
