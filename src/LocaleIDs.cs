/*
 * Lazily builds a map from Unity SystemLanguage values to two-letter codes for five languages. The
 * first GetLanguageIdDict call fills it, and later calls return that same dictionary instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocaleIDs
{
    private Dictionary<SystemLanguage, string> LocalesIDs;

    void InitLanguageIdDict()
    {
        LocalesIDs = new Dictionary<SystemLanguage, string>();

        //internazionalizzazione
        LocalesIDs.Add(SystemLanguage.English, "en");

        LocalesIDs.Add(SystemLanguage.French, "fr");
        LocalesIDs.Add(SystemLanguage.Italian, "it");
        LocalesIDs.Add(SystemLanguage.German, "de");
        LocalesIDs.Add(SystemLanguage.Spanish, "es");
    }

    public Dictionary<SystemLanguage, string> GetLanguageIdDict()
    {
        if (LocalesIDs == null)
        {
            InitLanguageIdDict();
        }

        return LocalesIDs;
    }
}
