/*
 * Pairs a language ID, also used as a localisation file name, with its flag sprite.
 */
using UnityEngine;

[System.Serializable]
public class LanguageFlag
{
    public string languageID;
    public Sprite flagImage;
}
