/*
 * Going back from the rules screen shows ads again, reopens the pause panel and hides itself.
 */
using UnityEngine;

public class RulesPanel : MonoBehaviour
{


    public GameObject PausePanel;
    public GameObject AdPanel; 
    /// <summary>
    /// Go back.
    /// </summary>
    void goBack()
    {
        AdvertisementHandler.ShowAds();
        NGUITools.SetActive(this.PausePanel,true);
        NGUITools.SetActive(this.gameObject,false);
    }
}
