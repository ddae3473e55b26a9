using UnityEngine;

public class ResizeGrid : MonoBehaviour {

    private float ratio = 1;

	// Use this for initialization
    void Awake()
    {
        // Same width bands as the asset switch; 800 pixels gives 1024 / 800 = 1.28, scale about 0.78.
        if (Screen.width > 1024)
        {
            ratio = 2048f / Screen.width;
        }
        else if (Screen.width > 512)
        {
            ratio = 1024f / Screen.width;
        }
        else
        {
            ratio = 512f / Screen.width;
        }
        transform.localScale = new Vector3(1f / ratio,1f / ratio,1f);
       
        
    }

    // Use this for initialization
    void Start()
    {

    }

	
	// Update is called once per frame
	void Update () {
	
	}
}
