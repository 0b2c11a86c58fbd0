/*
 * Builds each game scene in code and registers the builders with Motore, which calls one when its
 * scene loads. A builder creates named objects with Oggetto and attaches components. It fills
 * private serialized fields by reflection through Imposta and wires buttons straight to script
 * methods. The object names form the paths that Comandi finds with Trova.
 */
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Costruisce in codice le scene del gioco, al posto dei file di scena del motore. Le immagini e i
/// suoni sono segnaposto vuoti con il nome del loro ruolo.
/// </summary>
public static class CostruttoreScene
{
    /// <summary>
    /// One key per option panel in Menu: panel i takes index i - 1, so PannelloOpzione1 gets
    /// prob_linea_avanti_indietro.
    /// </summary>
    static readonly string[] chiaviOpzioni =
    {
        "prob_linea_avanti_indietro", "prob_linea_vicini", "prob_linea_tra_due_numeri",
        "prob_linea_salti", "prob_linea_passi", "prob_linea_tutti"
    };

    /// <summary>
    /// Each name builds several objects; for Lino these are ContenitoreLino, ContenutoLino,
    /// imgLino1 and imgLino2.
    /// </summary>
    static readonly string[] personaggi = { "Lino", "Marcella", "Pinco" };

    /// <summary>
    /// Registra le scene nell'ordine di build.
    /// </summary>
    public static void Registra()
    {
        // Registration order is the build index: Caricamento is 0, the three menus are 1 to 3, and
        // the exercise scenes are 4 and 5. Program loads 0, and SceneLoader.LoadNextScene moves
        // from Caricamento to Prob_Linea_Menu10.
        Motore.RegistraScena("Caricamento", Caricamento);
        Motore.RegistraScena("Prob_Linea_Menu10", Menu<ProbLinea_Menu10>);
        Motore.RegistraScena("Prob_Linea_Menu20", Menu<ProbLinea_Menu20>);
        Motore.RegistraScena("Prob_Linea_Menu100", Menu<ProbLinea_Menu100>);
        Motore.RegistraScena("Prob_Linea_Esercizi10", () => Esercizi(10));
        Motore.RegistraScena("Prob_Linea_Esercizi20", () => Esercizi(20));
    }

    public static void Caricamento()
    {
        LocalisationManager gestore = Oggetto("LocalisationManager").AddComponent<LocalisationManager>();
        // Fills the private field lingueSupportate with a single Italian flag.
        Imposta(gestore, "lingueSupportate", new[] { new LanguageFlag { languageID = "it", flagImage = Immagine("bandiera_it") } });
        Oggetto("LocalisationLoader").AddComponent<LocalisationLoader>();
        Oggetto("SceneLoader").AddComponent<SceneLoader>();
    }

    /// <summary>
    /// The six panels get no listener here, because Pulsante adds none when the action is null.
    /// </summary>
    public static void Menu<T>() where T : MonoBehaviour
    {
        Oggetto("Menu").AddComponent<T>();
        for (int i = 1; i <= 6; i++)
        {
            Button opzione = Pulsante("PannelloOpzione" + i, null, null);
            // The title starts empty and carries the localisation key for its panel.
            Testo("Titolo", opzione.gameObject, "").gameObject.AddComponent<LocalisedText>().key = chiaviOpzioni[i - 1];
        }
        SfondoEVolume();
    }

    /// <summary>
    /// massimo sets the length of the number line. The loop creates massimo + 1 steps, so for 10 it
    /// makes ProbLinea_StepLinea0 to ProbLinea_StepLinea10, eleven objects.
    /// </summary>
    public static void Esercizi(int massimo)
    {
        GameObject esercizio = Oggetto("Esercizio");
        ProbLinea_Esercizi10 es = esercizio.AddComponent<ProbLinea_Esercizi10>();
        Imposta(esercizio.AddComponent<StampaReport>(), "TitoloAttivita", "prob_linea_titolo");
        esercizio.AddComponent<ReportEsercizio>();

        Testo("TestoProblema", null, "");
        GameObject linea = Oggetto("LineaNumeri");
        for (int i = 0; i <= massimo; i++)
        {
            GameObject step = Oggetto("ProbLinea_StepLinea" + i, linea);
            Imposta(step.AddComponent<ProbLinea_StepNumeri>(), "TestoNumero", Testo("Numero", step, ""));
        }

        GameObject inputNumerico = Oggetto("InputNumerico");
        InputNumerico tastierino = inputNumerico.AddComponent<InputNumerico>();
        GameObject casella = Oggetto("InputFieldCifre", inputNumerico);
        // The Image goes on before TMP_InputField, whose image property returns the Image on the
        // same object and serves as the box background.
        casella.AddComponent<Image>();
        TMP_InputField campo = casella.AddComponent<TMP_InputField>();
        GameObject tastiera = Oggetto("PanelTastieraNumerica", inputNumerico);
        // Ten keys, 0 to 9, each labelled with its digit and pointed at the shared input field.
        for (int cifra = 0; cifra <= 9; cifra++)
        {
            Button tasto = Pulsante("Tasto" + cifra, tastiera, null);
            Testo("Text", tasto.gameObject, cifra.ToString());
            Imposta(tasto.gameObject.AddComponent<PulsantiNumerici>(), "inputFieldCifre", campo);
        }
        Imposta(tastierino, "PannelloCompleto", inputNumerico);
        Imposta(tastierino, "PannelloTastiera", tastiera);
        Imposta(tastierino, "inputFieldCifre", campo);
        Imposta(tastierino, "numeroCifreDaUtilizzare", 2);

        // Left and right pass 1 and 2 to ConfermaPulsante. The two Bottone_Tondo buttons are told
        // apart only by their parents, so they are reached as Conferma/Bottone_Tondo and
        // Elimina/Bottone_Tondo.
        Pulsante("Bottone_Avanti", null, es.GeneraEsercizio);
        Testo("TestoSinistra", Pulsante("PulsanteSinistra", null, () => es.ConfermaPulsante(1)).gameObject, "");
        Testo("TestoDestra", Pulsante("PulsanteDestra", null, () => es.ConfermaPulsante(2)).gameObject, "");
        Pulsante("Bottone_Tondo", Oggetto("Conferma"), es.ConfermaNumero);
        Pulsante("Bottone_Tondo", Oggetto("Elimina"), es.Cestina);
        Pulsante("Bottone_Parla", null, es.Parla);
        Pulsante("Bottone_Stampa", null, es.AvviaStampa);

        GameObject pannello = Oggetto("EsattoErrato");
        Oggetto("Faccina", pannello).AddComponent<Image>();
        // Both counters start at "0".
        Testo("ContEsatti", pannello, "0");
        Testo("ContErrati", pannello, "0");
        EsattoErrato esattoErrato = pannello.AddComponent<EsattoErrato>();
        Imposta(esattoErrato, "faccinaSi", Immagine("faccinaSi"));
        Imposta(esattoErrato, "faccinaNo", Immagine("faccinaNo"));
        Imposta(esattoErrato, "audioSi", new AudioClip { name = "audioSi" });
        Imposta(esattoErrato, "audioNo", new AudioClip { name = "audioNo" });
        Imposta(esattoErrato, "audioFinito", new AudioClip { name = "audioFinito" });
        Oggetto("Main Camera").AddComponent<Camera>();

        GameObject gestoreDragDrop = Oggetto("GestoreDragDrop");
        gestoreDragDrop.AddComponent<ProbLinea_GestoreDragDrop>();
        foreach (string nome in personaggi)
        {
            GameObject contenuto = Oggetto("Contenuto" + nome, Contenitore("Contenitore" + nome, gestoreDragDrop));
            contenuto.AddComponent<ProbLinea_Contenuto>();
            // GetComponent finds the Image that ProbLinea_Contenuto asks for with
            // RequireComponent. Each character starts with its sprite number 2.
            contenuto.GetComponent<Image>().sprite = Immagine("img" + nome + "2");
        }
        foreach (string nome in personaggi)
        {
            Oggetto("img" + nome + "1", gestoreDragDrop).AddComponent<Image>().sprite = Immagine("img" + nome + "1");
            Oggetto("img" + nome + "2", gestoreDragDrop).AddComponent<Image>().sprite = Immagine("img" + nome + "2");
        }
        // Always eleven containers, Contenitore0 to Contenitore10, whatever massimo is.
        for (int i = 0; i <= 10; i++)
        {
            Contenitore("Contenitore" + i, gestoreDragDrop);
        }
        SfondoEVolume();
    }

    static GameObject Contenitore(string nome, GameObject genitore)
    {
        GameObject go = Oggetto(nome, genitore);
        ProbLinea_Contenitore contenitore = go.AddComponent<ProbLinea_Contenitore>();
        // Both colours are white, so an empty container and a full one look the same.
        contenitore.tipoCella = ProbLinea_Contenitore.TipoCella.Inverti;
        contenitore.coloreContenitoreVuoto = Color.white;
        contenitore.coloreContenitorePieno = Color.white;
        return go;
    }

    static void SfondoEVolume()
    {
        // Two backgrounds, with the meadow one as the default.
        Imposta(Oggetto("Sfondo").AddComponent<BackgroundLoader>(), "sfondiSupportati", new[] { Sfondo("sfondo_cielo", false), Sfondo("sfondo_prato", true) });
        Oggetto("VolumeAudio").AddComponent<VolumeAudio>();
    }

    static BackgroundData Sfondo(string nome, bool predefinito)
    {
        // Motore.Prefab keeps the object out of the scene roots, so it survives scene changes and
        // does not show in mostra.
        GameObject prefab = Motore.Prefab(nome);
        prefab.tag = "BackgroundPrefab";
        prefab.AddComponent<Image>().sprite = Immagine(nome);
        return new BackgroundData { backgroundPrefab = prefab, backgroundNameID = nome, isDefault = predefinito };
    }

    public static GameObject Oggetto(string nome, GameObject genitore = null)
    {
        GameObject go = new GameObject(nome);
        if (genitore != null)
        {
            // worldPositionStays false keeps the local transform as created.
            go.transform.SetParent(genitore.transform, false);
        }
        return go;
    }

    static TextMeshProUGUI Testo(string nome, GameObject genitore, string testo)
    {
        TextMeshProUGUI tmp = Oggetto(nome, genitore).AddComponent<TextMeshProUGUI>();
        tmp.text = testo;
        return tmp;
    }

    static Button Pulsante(string nome, GameObject genitore, Action azione)
    {
        GameObject go = Oggetto(nome, genitore);
        go.AddComponent<Image>();
        Button pulsante = go.AddComponent<Button>();
        if (azione != null)
        {
            // The method group turns the Action into a UnityAction.
            pulsante.onClick.AddListener(azione.Invoke);
        }
        return pulsante;
    }

    static Sprite Immagine(string nome)
    {
        return new Sprite { name = nome };
    }

    /// <summary>
    /// Imposta un campo [SerializeField], come fa l'Inspector del motore.
    /// </summary>
    public static void Imposta(object componente, string campo, object valore)
    {
        // The field is looked up on the runtime type, public or not. A misspelt name makes
        // GetField return null, so SetValue then throws NullReferenceException.
        componente.GetType().GetField(campo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(componente, valore);
    }
}
