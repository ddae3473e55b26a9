using UnityEngine;


public class RollController : MonoBehaviour {

    private float ratio = 1;

    

	/// <summary>
	/// Raises the awake event.
	/// </summary>
        void Awake()
    {
           
            // Width stays fixed for each asset size; only height follows the screen, e.g. 1100 /
            // (2048 / 1536) = 825.
            if (Screen.width > 1024)
            {
                ratio = 2048f / Screen.width;
                transform.localScale = new Vector3(944,1100 / ratio,1);
            }
            else if (Screen.width > 512)
            {
                ratio = 1024f / Screen.width;
                transform.localScale = new Vector3(455,550 / ratio,1);
            }
            else
            {
                ratio = 512f / Screen.width;
                transform.localScale = new Vector3(230,275 / ratio,1);
            }
        
        
    }

	/// <summary>
	/// Raises the start event.
	/// </summary>
	void Start () {
	}

	/// <summary>
	/// Update is called once per frame
	/// </summary>
    void Update()
    {
	}
}
