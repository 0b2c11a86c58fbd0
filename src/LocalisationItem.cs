/// <summary>
/// One key/value pair. A key repeated within a file throws while the file loads.
/// </summary>
[System.Serializable]
public class LocalisationItem
{
    // key è la chiave per prelevare la data localisation dagli script
    // value è il valore traslato
    public string key;
    public string value;
}
