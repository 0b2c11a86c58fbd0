/*
 * Produces random integers for number exercises: a shuffled set of distinct values from a range,
 * single numbers with some digits turned to zero, and lists of numbers made by placing a few
 * chosen digits among zeros. Each list method builds candidate digit strings, removes duplicates
 * with Distinct, shuffles them with random swaps and parses the first Quanti into integers. All
 * randomness comes from UnityEngine.Random, so results follow its seed. The list methods read the
 * first Quanti entries without a bound check, so Quanti must not exceed the number of distinct
 * candidates.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using System.Text;
using System;

public class NumeriDiversi {

	
	/// <summary>
	/// Returns Quanti distinct integers from Minimo to Massimo inclusive. Example: Minimo 3 and
	/// Massimo 7 give Difference 5 and the array 3,4,5,6,7, which is shuffled before the first
	/// Quanti are taken; a Quanti above Difference would index past the array.
	/// </summary>
	public static List<int> ListaNumeriInteri(int Minimo, int Massimo, int Quanti){
		List<int> ListaNumeri = new List<int>();
		
		int Difference = Massimo + 1 - Minimo;
				
		int[] arrayNumeri = new int[Difference];
		
		for(int n = 0; n < Difference; n++){
			arrayNumeri[n] = n + Minimo;
		}
		
		// Each position swaps with a random position anywhere in the array, so every value stays
		// present exactly once.
		for(int n = 0; n < Difference; n++){
			int randomIndex = UnityEngine.Random.Range(0, arrayNumeri.Length);
	        int temp = arrayNumeri[n];
	        arrayNumeri[n] = arrayNumeri[randomIndex];
	        arrayNumeri[randomIndex] = temp;
		}
		
		for(int n=0;n<Quanti; n++){
			ListaNumeri.Add(arrayNumeri[n]);  
		}
	
		return ListaNumeri;
	}
	
	/// <summary>
	/// Returns a number of at most six digits with up to three digits forced to zero, redrawing
	/// until it is at least 100. Example: 452781 with positions 1, 4, 4 becomes 402701; a repeated
	/// position zeroes only one digit.
	/// </summary>
	public static int NumeroMigliaia(){
		
		int validNumber=0;
		while(validNumber < 100){
			
			// Range excludes its upper bound, so the draw is 900 to 999999; the six-character
			// padding lets any of the six positions be replaced.
			validNumber = UnityEngine.Random.Range(900, 1000000);

			StringBuilder stringNumber = new StringBuilder(validNumber.ToString("000000"));
			for (int i = 0; i < 3; i++){
				int repIndex = UnityEngine.Random.Range(0, 6);
				stringNumber.Remove(repIndex, 1);   
				stringNumber.Insert(repIndex, "0");
			}
			validNumber = int.Parse(stringNumber.ToString());
		}
		return validNumber;
	}

	/// <summary>
	/// Same scheme with four digits: a draw from 100 to 9999, two zeroings, repeated until the
	/// result is at least 100.
	/// </summary>
	public static int NumeroUK(){
		
		int validNumber=0;
		while(validNumber < 100){
			validNumber = UnityEngine.Random.Range(100, 10000);
			StringBuilder stringNumber = new StringBuilder(validNumber.ToString("0000"));
			for (int i = 0; i < 2; i++){
				int repIndex = UnityEngine.Random.Range(0, 4);
				stringNumber.Remove(repIndex, 1);   
				stringNumber.Insert(repIndex, "0");
			}
			validNumber = int.Parse(stringNumber.ToString());
		}
		return validNumber;
	}

	/// <summary>
	/// Three-digit variant: a draw from 90 to 999 has one digit zeroed, repeated until the result
	/// is at least 30.
	/// </summary>
	public static int NumeroH(){

		int validNumber=0;
		while(validNumber < 30){
			validNumber = UnityEngine.Random.Range(90, 1000);
			StringBuilder stringNumber = new StringBuilder(validNumber.ToString("000"));
				int repIndex = UnityEngine.Random.Range(0, 3);
				stringNumber.Remove(repIndex, 1);   
				stringNumber.Insert(repIndex, "0");
			
			validNumber = int.Parse(stringNumber.ToString());
		}
		return validNumber;
	}
	
	/// <summary>
	/// Places num1 and num2 (1 to 9) and num3 (0 to 9) at three distinct positions of "000000",
	/// giving 6·5·4 = 120 strings before duplicates go. Example: digits 3, 4, 5 at positions 2, 3,
	/// 4 give "003450", parsed as 3450.
	/// </summary>
	public static List<int> ListaNumeriMigliaia(int Quanti){

		List<string> listaStringhe = new List<string>();
		
		string num1 = UnityEngine.Random.Range(1,10).ToString().Trim();
		string num2 = UnityEngine.Random.Range(1,10).ToString().Trim();
		string num3 = UnityEngine.Random.Range(0,10).ToString().Trim();
		
		//Create string with '0'
		for(int k=0; k<6; k++){
		 for(int j=0; j<6; j++){
		  for(int l=0; l<6; l++){
			if(k!=j && k!=l && j!=l){
				string stringNumber = "000000";
				StringBuilder s = new StringBuilder(stringNumber);
				s.Remove(k,1);
				s.Insert(k,num1);
				s.Remove(j,1);
				s.Insert(j,num2);
				s.Remove(l,1);
				s.Insert(l,num3);
				stringNumber = s.ToString();
				listaStringhe.Add(stringNumber);
			}	
		  }
		 }
		}
		
		
		// Equal digits let different position orders give the same string; the fewest survivors is
		// 15, when num1 equals num2 and num3 is 0, one per pair of positions.
		listaStringhe = listaStringhe.Distinct().ToList();
		int quanti = listaStringhe.Count;
		for(int n=0; n<quanti; n++){
			int randomIndex = UnityEngine.Random.Range(0, quanti);
	        string temp = listaStringhe[n];
	        listaStringhe[n] = listaStringhe[randomIndex];
	        listaStringhe[randomIndex] = temp;
		}
		
		List<int> NumeriInteri = new List<int>();
		for(int n = 0; n < Quanti; n++){
			NumeriInteri.Add(int.Parse(listaStringhe[n]));
		}
		
		
		return NumeriInteri;
	}

	/// <summary>
	/// Four-position variant in which k, j and l may coincide; a later insert overwrites an earlier
	/// one at the same position, so a string holds one to three of the digits.
	/// </summary>
	public static List<int> ListaNumeriUK(int Quanti){

		List<string> listaStringhe = new List<string>();
		
		
		string num1 = UnityEngine.Random.Range(1,10).ToString().Trim();
		string num2 = UnityEngine.Random.Range(1,10).ToString().Trim();
		string num3 = UnityEngine.Random.Range(0,10).ToString().Trim();
		
		
		for(int k=0; k<4; k++){
		 for(int j=0; j<4; j++){
		  for(int l=0; l<4; l++){
			
				string stringNumber = "0000";
				StringBuilder s = new StringBuilder(stringNumber);
				s.Remove(k,1);
				s.Insert(k,num1);
				s.Remove(j,1);
				s.Insert(j,num2);
				s.Remove(l,1);
				s.Insert(l,num3);
				stringNumber = s.ToString();

				// An all-zero string needs k, j and l equal and num3 zero, since num1 and num2 are
				// never 0.
				if(stringNumber != "0000"){
					listaStringhe.Add(stringNumber);
				}
			
		  }
		 }
		}
		
		
		listaStringhe = listaStringhe.Distinct().ToList();
		int quanti = listaStringhe.Count;
		for(int n=0; n<quanti; n++){
			int randomIndex = UnityEngine.Random.Range(0, quanti);
	        string temp = listaStringhe[n];
	        listaStringhe[n] = listaStringhe[randomIndex];
	        listaStringhe[randomIndex] = temp;
		}
		
		List<int> NumeriInteri = new List<int>();
		for(int n = 0; n < Quanti; n++){
			NumeriInteri.Add(int.Parse(listaStringhe[n]));
		}
		
		
		return NumeriInteri;
	}


	/// <summary>
	/// Three-position variant with four different digits from 0 to 9; each (k, j, l) adds three
	/// strings, putting num4 in place of num3 or of num1, and coinciding positions overwrite
	/// earlier inserts.
	/// </summary>
	public static List<int> ListaNumeriH(int Quanti){

		List<string> listaStringhe = new List<string>();
		
		string num1 = UnityEngine.Random.Range(0,10).ToString().Trim();
		string num2 = UnityEngine.Random.Range(0,10).ToString().Trim();
		// Redraws until the digit differs from every earlier one, so num1 to num4 end up distinct.
		while(num1 == num2){
			num2 = UnityEngine.Random.Range(0,10).ToString().Trim();
		}
		
		string num3 = UnityEngine.Random.Range(0,10).ToString().Trim();
		while(num1 == num3 || num2 == num3){
			num3 = UnityEngine.Random.Range(0,10).ToString().Trim();
		}

		string num4 = UnityEngine.Random.Range(0,10).ToString().Trim();
		while(num1 == num4 || num2 == num4 || num3 == num4){
			num4 = UnityEngine.Random.Range(0,10).ToString().Trim();
		}
		
		//Create string with '0'
		for(int k=0; k<3; k++){
		 for(int j=0; j<3; j++){
		  for(int l=0; l<3; l++){
			
				string stringNumber = "000";
				StringBuilder s = new StringBuilder(stringNumber);
				s.Remove(k,1);
				s.Insert(k,num1);
				s.Remove(j,1);
				s.Insert(j,num2);
				s.Remove(l,1);
				s.Insert(l,num3);
				stringNumber = s.ToString();
				// Because the digits are distinct, "000" arises only when one digit survives the
				// overwriting and that digit is 0.
				if(stringNumber != "000"){
					listaStringhe.Add(stringNumber);
				}	

				stringNumber = "000";
				StringBuilder t = new StringBuilder(stringNumber);
				t.Remove(k,1);
				t.Insert(k,num1);
				t.Remove(j,1);
				t.Insert(j,num2);
				t.Remove(l,1);
				t.Insert(l,num4);
				stringNumber = t.ToString();
				if(stringNumber != "000"){
					listaStringhe.Add(stringNumber);
				}

				stringNumber = "000";
				StringBuilder u = new StringBuilder(stringNumber);
				u.Remove(k,1);
				u.Insert(k,num4);
				u.Remove(j,1);
				u.Insert(j,num2);
				u.Remove(l,1);
				u.Insert(l,num3);
				stringNumber = u.ToString();
				
				if(stringNumber != "000"){
					listaStringhe.Add(stringNumber);
				}
			
		  }
		 }
		}
		
		
		listaStringhe = listaStringhe.Distinct().ToList();
		int quanti = listaStringhe.Count;
		for(int n=0; n<quanti; n++){
			int randomIndex = UnityEngine.Random.Range(0, quanti);
	        string temp = listaStringhe[n];
	        listaStringhe[n] = listaStringhe[randomIndex];
	        listaStringhe[randomIndex] = temp;
		}
		
		List<int> NumeriInteri = new List<int>();
		for(int n = 0; n < Quanti; n++){
			NumeriInteri.Add(int.Parse(listaStringhe[n]));
		}
		
		
		return NumeriInteri;
	}
}
