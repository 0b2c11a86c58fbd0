/*
 * Persistent singleton that loads one language's key-value table from a JSON file under
 * StreamingAssets/Localisation and answers lookups by key. Awake keeps the first instance across
 * scene loads and destroys later ones. Start picks the saved language if it is in the supported
 * list, otherwise the default file, and loads it. isReady is cleared while the table is rebuilt
 * and set once loading ends, even when the file is missing and the table stays empty. The
 * small-caps flag read from preferences is kept here for LocalisedText to apply.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class LocalisationManager : MonoBehaviour
{
    public static LocalisationManager instance; // singleton
    private const string FOLDER_LOCALISATION = "Localisation";
    Dictionary<string, string> localisedText;
    bool isReady = false;
    [Tooltip("Lingua caricata di default, se non sovrascritta dal system locale. Deve essere il nome esatto del file nella cartella " +
        "StreamingAssets/Localisation, SENZA estensione .json.")]
    [SerializeField] string defaultLanguageFile = "it";

    [Tooltip("Elenco delle lingue disponibili e delle immagini delle relative bandiere." +
        "Il codice lingua (es: 'it' deve essere lo stesso usato per il nome del file .json di quella lingua")]
    [SerializeField] LanguageFlag[] lingueSupportate;

    string linguaCorrente; //la lingua correntemente caricata

    bool maiuscoletto = false;

    void Awake()
    {
        SingletonEnforcer();
    }

    void Start()
    {
        LoadStartingLanguage();
        maiuscoletto = PlayerPrefsController.GetMaiuscolettoPref();
    }

    void SingletonEnforcer()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    List<string> FindSupportedLanguageIDs()
    {
        List<string> langIDs = new List<string>();
        foreach (LanguageFlag lang in lingueSupportate)
        {
            langIDs.Add(lang.languageID);
        }

        return langIDs;
    }

    void LoadStartingLanguage()
    {
        linguaCorrente = PlayerPrefsController.GetLanguagePref();

        if (!FindSupportedLanguageIDs().Contains(linguaCorrente))
        {
            linguaCorrente = defaultLanguageFile;
        }

        LoadLanguageFile(linguaCorrente);
    }

    public void LoadLanguageFile(string languageID)
    {
        isReady = false;
        // A fresh dictionary drops the keys of the previously loaded language. A duplicate key in
        // the JSON makes Add throw before isReady is set again.
        localisedText = new Dictionary<string, string>();

        // For languageID "it" this resolves to Localisation/it.json inside the platform's
        // streaming assets folder.
        string filePath = Path.Combine(Application.streamingAssetsPath, FOLDER_LOCALISATION, languageID + ".json");

        if (File.Exists(filePath))
        {
            string dataAsJson = File.ReadAllText(filePath);
            LocalisationData loadLocalisation = JsonUtility.FromJson<LocalisationData>(dataAsJson);

            for (int i = 0; i < loadLocalisation.items.Length; i++)
            {
                localisedText.Add(loadLocalisation.items[i].key, loadLocalisation.items[i].value);
            }
        }
        else
        {
            Debug.LogError("Cannot find file " + filePath);
        }

        // The ID is recorded as current even when its file was missing.
        linguaCorrente = languageID;
        isReady = true;
    }
    public bool GetIsReady()
    {
        return isReady;
    }

    public string GetLocalisedValue(string key)
    {
        if (localisedText.ContainsKey(key))
        {
            return localisedText[key];
        }

        // An unknown key is returned unchanged, so untranslated text shows its key rather than
        // failing.
        return key;
    }

    public LanguageFlag[] GetLingueSupportate()
    {
        return lingueSupportate;
    }

    public string GetLinguaCorrente()
    {
        return linguaCorrente;
    }

    public  bool GetMaiuscoletto()
    {
        return maiuscoletto;
    }

    public void SetMaiuscoletto(bool newValue)
    {
        maiuscoletto = newValue;
    }
}
