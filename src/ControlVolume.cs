/*
 * Loads the saved music volume into the UISlider; each slider change sets the menu song's volume
 * and saves it.
 */
using UnityEngine;

public class ControlVolume : MonoBehaviour {

	void Awake(){
		GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("Music volume");
	}

	void OnSliderChange(float volume) {
		MenuPlay.MenuSong.volume = volume;
		// A zero volume is saved as -0.1.
		if(volume == 0)
			PlayerPrefs.SetFloat("Music volume", -0.1f);
		else
			PlayerPrefs.SetFloat("Music volume",MenuPlay.MenuSong.volume );
	}
}
