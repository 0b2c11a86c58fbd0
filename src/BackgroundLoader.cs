/*
 * Keeps one background prefab instantiated under this object, chosen by name ID from the inspector
 * list. Awake trims every ID and builds the ID-to-prefab dictionary. That has to be ready before
 * Start, which loads the saved preference if it names a known ID, otherwise the first entry
 * flagged default, otherwise the first entry. LoadBackground removes the children tagged
 * BackgroundPrefab, instantiates the chosen prefab and records its ID.
 */
using System.Collections.Generic;
using UnityEngine;

public class BackgroundLoader : MonoBehaviour
{
    [Tooltip("Vanno impostati tutti gli sfondi che l'utente deve poter usare con questo software. Righe non utilizzate vano rimosse." +
        "Il primo della lista ad avere la spunta su 'Is Default' sarà lo sfondo di default.")]
    [SerializeField] BackgroundData[] sfondiSupportati;

    /// <summary>
    /// Keyed by trimmed ID. Add throws on a duplicate ID, so each inspector entry needs a distinct
    /// name.
    /// </summary>
    Dictionary<string, GameObject> dizionarioSfondi = new Dictionary<string, GameObject>();

    string nomeSfondoCorrente;

    const string NOME_TAG_BACKGROUND_PREFAB = "BackgroundPrefab";

    void Awake()
    {
        TrimNameIDs();

        InitDizionarioSfondi();
    }
    void Start()
    {
        CheckPrefAndLoad();
    }

    private void TrimNameIDs()
    {
        foreach (BackgroundData bd in sfondiSupportati)
        {
            // Trimmed in place so later lookups through backgroundNameID match the dictionary keys
            // exactly.
            bd.backgroundNameID = bd.backgroundNameID.Trim();
        }
    }
    private void InitDizionarioSfondi()
    {
        foreach (BackgroundData bd in sfondiSupportati)
        {
            dizionarioSfondi.Add(bd.backgroundNameID.Trim(), bd.backgroundPrefab);
        }
    }

    void LoadDefaultBackground()
    {
        foreach (BackgroundData bd in sfondiSupportati)
        {
            if (bd.isDefault)
            {
                LoadBackground(bd.backgroundNameID);
                return;
            }
        }

        //se non trovo nulla, carico il primo elemento della lista come default
        LoadBackground(sfondiSupportati[0].backgroundNameID);
    }

    void CheckPrefAndLoad()
    {
        if (PlayerPrefsController.HasBackgroundPref())
        {
            string lastValue = PlayerPrefsController.GetSfondoPref();

            // A saved ID that is no longer in the list falls through to the default instead of
            // being loaded.
            if (dizionarioSfondi.ContainsKey(lastValue))
            {
                LoadBackground(lastValue);
                return;
            }
        }

        //se non arrivo a caricare pref di sfondo, processo lo sfondo di default.
        LoadDefaultBackground();
    }

    public void LoadBackground(string backgroundNameID)
    {
        backgroundNameID = backgroundNameID.Trim();

        if (!dizionarioSfondi.ContainsKey(backgroundNameID))
        {
            Debug.Log("Lo sfondo '" + backgroundNameID + "' non è tra i dizionari supportati e non può essere caricato.");
            return;
        }

        foreach (Transform child in this.transform)
        {
            // Only tagged children are destroyed, so any other children of this object survive a
            // background change.
            if (child.CompareTag(NOME_TAG_BACKGROUND_PREFAB))
            {
                Destroy(child.gameObject);
            }
        }

        nomeSfondoCorrente = backgroundNameID;

        Instantiate(dizionarioSfondi[backgroundNameID], this.transform);
    }

    public Dictionary<string, GameObject> GetDizionarioSfondi()
    {
        return dizionarioSfondi;
    }

    public string GetNomeSfondoCorrente()
    {
        return nomeSfondoCorrente;
    }
}
