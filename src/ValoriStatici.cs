/*
 * Static storage for an exercise number plus two integer and three string parameters, reached
 * through paired getters and setters. Being static, the values belong to no instance and stay in
 * place across scene loads until set again.
 */
using UnityEngine;

public class ValoriStatici : MonoBehaviour {
	
	private static int NumeroEsercizio;
	
	/// <summary>
	/// Until their setters run, the integers read 0 and the strings null.
	/// </summary>
	private static int intPar1, intPar2;
	private static string strPar1, strPar2, strPar3;


	
	public static void SetNumeroEsercizio(int QualeEsercizio){
		
		NumeroEsercizio = QualeEsercizio;
	}
	
	public static int GetNumeroEsercizio(){
		return NumeroEsercizio;
	}
	 
	 public static void SetIntPar1(int valore){
		 intPar1 = valore;
	 }
	 
	 public static int GetIntPar1(){
		 return intPar1;
	 }
	 
	 public static void SetIntPar2(int valore){
		 intPar2 = valore;
	 }
	 
	 public static int GetIntPar2(){
		 return intPar2;
	 }

	 public static void SetStrPar1(string stringa){
		 strPar1 = stringa;
	 }
	 
	 public static string GetStrPar1(){
		 return strPar1;
	 }
	 
	 public static void SetStrPar2(string stringa){
		 strPar2 = stringa;
	 }
	 
	 public static string GetStrPar2(){
		 return strPar2;
	 }

	 public static void SetStrPar3(string stringa){
		 strPar3 = stringa;
	 }
	 
	 public static string GetStrPar3(){
		 return strPar3;
	 }
}
