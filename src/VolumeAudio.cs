using UnityEngine;

public class VolumeAudio : MonoBehaviour {


	


	/// <summary>
	/// Applies the saved preference at scene start.
	/// </summary>
	private void Start(){
		SetListenerVolume(PlayerPrefsController.GetVolumePref());
	}
	/// <summary>
	/// Out-of-range values are clamped to 0..1 before setting the global listener volume.
	/// </summary>
	public void SetListenerVolume (float volume){
		//check if the values are within range
		volume = Mathf.Clamp(volume, 0f, 1.0f);

		AudioListener.volume = volume;
	}
}
