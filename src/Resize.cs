using UnityEngine;

public class Resize : MonoBehaviour {

    

	// Use this for initialization
	void Awake () {

        

	}

    // Use this for initialization
	void Start () {
        // Shrinks x and y by the shared menu ratio, leaving z at 1.
        gameObject.transform.localScale = new Vector3(this.gameObject.transform.localScale.x / MenuPlay.sizeRatio, this.gameObject.transform.localScale.y / MenuPlay.sizeRatio,1);
       
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
