using UnityEngine;

/// <summary>
/// The game scene's controller, on the object named "Scene Controller".
/// </summary>
public class ExampleSceneManager : MonoBehaviour {

	/// <summary>
	/// True while the game is played against the clock.
	/// </summary>
	public static bool timer;

	/// <summary>
	/// Leaves a timed game for the menu scene.
	/// </summary>
	public void onGoHome() {
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Loads the current level again.
	/// </summary>
	public void Reload() {
		Application.LoadLevel(Application.loadedLevel);
	}
}
