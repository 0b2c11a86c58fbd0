/*
 * Digit key for a two-character input field. Its label is read once in Awake from the child named
 * Text. Each click appends that label, unless the field already holds two characters or is
 * read-only, and then tries to give the field focus, ignoring any error from Select.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PulsantiNumerici : MonoBehaviour
{
    [Header("Oggetti del gioco")]

    [Header("Oggetti del gioco - già impostati")]

    [SerializeField] TMP_InputField inputFieldCifre;

    Button questoPulsante;

    string testoPulsante;

    void Awake()
    {
        questoPulsante = this.gameObject.GetComponent<Button>();

        testoPulsante = transform.Find("Text").GetComponent<TextMeshProUGUI>().text.Trim();
    }

    void Start()
    {
        AggiungiListener();
    }

    void AggiungiListener()
    {
        questoPulsante.onClick.AddListener(Cliccato);
    }

    void Cliccato()
    {
        if (inputFieldCifre.text.Length < 2 && !inputFieldCifre.readOnly)
        {
            inputFieldCifre.text += testoPulsante;
        }

        try
        {
            inputFieldCifre.Select();
        }
        catch
        {
            //ignora
        }
    }
}
