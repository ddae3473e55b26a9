/*
 * Spins objects named Estrella(Clone) or Bomba(Clone) one full turn per second; destroy removes
 * the object.
 */
using UnityEngine;

public class DestroyWeapon : MonoBehaviour {
		
	void Start () {
		
	}
	
	void Update () {
		if(gameObject.name == "Estrella(Clone)" || gameObject.name == "Bomba(Clone)") {
			transform.Rotate (0,0, 360 * Time.deltaTime);
		}
	}
	
	void destroy () {
		Destroy (gameObject);
	}
}
