using UnityEngine;


public class PlayModeController : MonoBehaviour {

    private float ratio = 1;

    /// <summary>
    /// Raises the awake event.
    /// </summary>
    void Awake()
    {
        // Scale relative to a 1024-wide layout; at 512 pixels, ratio is 2 and sizes halve.
        ratio = 1024f / Screen.width;
    }

    // Use this for initialization
    void Start()
    {
        GameObject gamemodes = GameObject.Find("GameModes");
        // Clip area of 1024 by 550 layout units, turned into screen units.
        Vector4 cr = new Vector4(0 , 0, 1024 / ratio,550 / ratio);
        gamemodes.GetComponent<UIPanel>().clipRange = cr;

        GameObject gamemodegrid = GameObject.Find("GameModeGrid");
        gamemodegrid.GetComponent<UIGrid>().cellWidth = 600 / ratio;
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {

    }
}
