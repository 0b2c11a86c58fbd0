using UnityEngine;

/// <summary>
/// Legge le preferenze salvate. Senza preferenze: nessuno sfondo, lingua vuota (LocalisationManager
/// usa allora la sua lingua di default), niente maiuscoletto, volume 1.
/// </summary>
public static class PlayerPrefsController
{
    public const string SFONDO_KEY = "sfondo";
    public const string LINGUA_KEY = "lingua";
    public const string MAIUSCOLETTO_KEY = "maiuscoletto";
    public const string VOLUME_KEY = "volume";

    public static bool HasBackgroundPref()
    {
        return PlayerPrefs.HasKey(SFONDO_KEY);
    }

    public static string GetSfondoPref()
    {
        return PlayerPrefs.GetString(SFONDO_KEY, "");
    }

    public static string GetLanguagePref()
    {
        return PlayerPrefs.GetString(LINGUA_KEY, "");
    }

    public static bool GetMaiuscolettoPref()
    {
        return PlayerPrefs.GetInt(MAIUSCOLETTO_KEY, 0) == 1;
    }

    public static float GetVolumePref()
    {
        return PlayerPrefs.GetFloat(VOLUME_KEY, 1f);
    }
}
