/*
 * Component holding an exercise report's text fields, each defaulting to an empty string.
 */
using UnityEngine;

public class ReportEsercizio : MonoBehaviour {
	public string Consegna = "", Durata = "", NumeroErrori = "", DescrErrori= "";
	public string Parametro1="", Parametro2="", Parametro3="";
}
