/*
 * Loads the saved effects volume into the UISlider; each slider change sets AudioListener.volume
 * and saves it.
 */
using UnityEngine;

public class ControlSoundsVolume : MonoBehaviour {
	void Awake(){
		GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("FX volume");
	}
		
	void OnSliderChange(float val){
		AudioListener.volume = val;
		// A zero volume is saved as -0.1.
		if(val == 0)
			PlayerPrefs.SetFloat("FX volume", -0.1f);
		else
			PlayerPrefs.SetFloat("FX volume",AudioListener.volume);
	}
}
