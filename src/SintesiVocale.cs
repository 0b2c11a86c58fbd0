/*
 * Static wrapper around one shared SAPI SpVoice for text-to-speech; CreaVoce must run before any
 * other method.
 */
using UnityEngine;
using SpeechLib;

public class SintesiVocale {
	
	private static SpVoice MiaVoce;
	
	public static void CreaVoce(){
		MiaVoce = new SpVoice();
	}
	
	public static void Parla(string TestoDaRiprodurre){
		// The async flag returns at once while speech continues.
		MiaVoce.Speak(TestoDaRiprodurre, SpeechVoiceSpeakFlags.SVSFlagsAsync);
	}
	
	
	public static void SelezionaVoce(SpObjectToken QualeVoce){
		
		MiaVoce.Voice = QualeVoce;
	}
	
	public static void ImpostaVelocita(int Velocita){
		MiaVoce.Rate = Velocita;
	}
	
	public static void Pausa(){
		MiaVoce.Pause();
	}
	
	public static void Riprendi(){
		MiaVoce.Resume();
	}
	
	
	public static void InterrompiRiproduzione(){

		// An empty string with the purge flag discards current and queued speech; exceptions are
		// swallowed.
		try{MiaVoce.Speak("", SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);}
		
		catch{}

	}
}
