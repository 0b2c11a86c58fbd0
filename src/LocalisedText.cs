/*
 * Writes the localised value for its key into the sibling TextMeshProUGUI and sets small caps or
 * normal style from the manager's flag. The key can be taken from the component's current text,
 * which is useful for generated labels. When textCanChangeAutomatically is set, Update
 * re-localises whenever the shown text differs from the key's translation.
 */
using UnityEngine;
using TMPro;

public class LocalisedText : MonoBehaviour
{
    [SerializeField]
    public string key;

    [Tooltip("An option to use in automatically generated text, for example for dropdowns,where there is no way to manually add a key to the component.")]
    [SerializeField] bool getKeyFromTextField = false;

    [Tooltip("An option to use in components whose text is changed via code. It will call at each update.")]
    [SerializeField] bool textCanChangeAutomatically;

    bool maiuscoletto = false;

    TextMeshProUGUI tmp;

    // Start is called before the first frame update
    void Start()
    {
        tmp = GetComponent<TextMeshProUGUI>();
        FillKeyFromText();
        key = key.Trim();

        maiuscoletto = LocalisationManager.instance.GetMaiuscoletto();
        RefreshText();
    }

    private void Update()
    {
        // This runs every frame while the flag is set. Once the text equals the translation of the
        // key, nothing happens. With getKeyFromTextField on, text set by other code becomes the
        // new key before it is looked up.
        if (textCanChangeAutomatically && tmp.text != LocalisationManager.instance.GetLocalisedValue(key))
        {
            FillKeyFromText();
            RefreshText();
        }
    }

    void FillKeyFromText()
    {
        if (getKeyFromTextField && tmp)
        {
            key = tmp.text.Trim();
        }
    }

    public void RefreshText()
    {
        if (!tmp)
        {
            tmp = GetComponent<TextMeshProUGUI>();
        }

        FillKeyFromText();

        maiuscoletto = LocalisationManager.instance.GetMaiuscoletto();

        tmp.text = LocalisationManager.instance.GetLocalisedValue(key);

        if (maiuscoletto)
        {
            tmp.fontStyle = FontStyles.SmallCaps;
        }
        else
        {
            tmp.fontStyle = FontStyles.Normal;
        }
    }

    public void SetMaiuscoletto(bool newMaiuscoletto)
    {
        maiuscoletto = newMaiuscoletto;
    }
}
