/// <summary>
/// Root object for JsonUtility, so the JSON file must hold a top-level "items" array.
/// </summary>
[System.Serializable]
public class LocalisationData
{
    // ovvero la lista della localisation caricata dal file json
    public LocalisationItem[] items;

}
