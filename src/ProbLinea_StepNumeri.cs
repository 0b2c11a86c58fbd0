/*
 * Displays an integer as text in a TextMeshPro label assigned in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.CodeDom.Compiler;

public class ProbLinea_StepNumeri : MonoBehaviour
{
    /// <summary>
    /// If left unassigned, ImpostaNumero throws when it sets the text.
    /// </summary>
    [SerializeField] private TMP_Text TestoNumero;
    public void ImpostaNumero(int numero)
    {
        TestoNumero.text = numero.ToString().Trim();
    }
}
