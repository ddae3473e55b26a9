/*
 * Confirmation panel for leaving a game. Going home shows the untimed score panel when the scene's
 * static timer flag is off, and otherwise hands off to the scene manager found at Start. Resuming
 * restores the game panel.
 */
using UnityEngine;

public class QuitPanel : MonoBehaviour {

    public GameObject gamePanel;
    public GameObject blackPanel;
    public GameObject scoreNoTimePanel;
    public GameObject AdPanel;
    ExampleSceneManager manager; 
    
	

	// Use this for initialization
	void Start () {
        // Start must have run before onGoHome takes the timer branch, since manager stays null
        // until then.
        manager = GameObject.Find("Scene Controller").GetComponent<ExampleSceneManager>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Raises the go home event.
	/// </summary>
       void onGoHome()
       {
        if (!ExampleSceneManager.timer)
            {
                AdvertisementHandler.HideAds();
                NGUITools.SetActive(this.scoreNoTimePanel, true);
                NGUITools.SetActive(this.gameObject, false);              
            }
            else
            {
                
                manager.onGoHome();
            }
       }
       void onResume()
       {
           NGUITools.SetActive(gamePanel, true);
           NGUITools.SetActive(this.gameObject, false);
           NGUITools.SetActive(this.blackPanel, false);

       }
       
       
}
