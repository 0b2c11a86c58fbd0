/*
 * Inspector entry pairing a background prefab, its name ID and default flag.
 */
using UnityEngine;

[System.Serializable]
public class BackgroundData
{
    public GameObject backgroundPrefab;
    public string backgroundNameID;
    public bool isDefault;
}
