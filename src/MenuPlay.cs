using UnityEngine;

/// <summary>
/// Plays the menu music; shares its AudioSource and the menu's scale ratio.
/// </summary>
public class MenuPlay : MonoBehaviour {

	public static AudioSource MenuSong;
	public static float sizeRatio = 1;

	void Awake () {
		MenuSong = GetComponent<AudioSource>();
		// Same 1024-based ratio as the other scalers.
		sizeRatio = 1024f / Screen.width;
	}
}
