using UnityEngine;
using BrireTix.WordGameBuilder;

public class PausePanel : MonoBehaviour {

    public GameObject scorePanel;
    public GameObject gamePanel;
    public GameObject rulesPanel;
    public GameObject blackPanel;
    public GameObject quitPanel;
    public GameObject AdPanel;
    public GameObject tiempo;
    public UIFilledSprite background;

	public ExampleSceneManager Gameplay;

    /// <summary>
    /// Raises the go home event.
    /// </summary>
    public void onGoHome() {
        NGUITools.SetActive(quitPanel, true);
        NGUITools.SetActive(this.gameObject, false);
    } 

    // BOTÓN REANUDAR
	/// <summary>
	/// Raises the resume event.
	/// </summary>
    private void onResume()
    {
		
        // Ads restart before the game panel comes back.
        AdPanel.GetComponent<AdvertisementManager>().restartAd();

        NGUITools.SetActive(gamePanel, true);
        NGUITools.SetActive(this.gameObject, false);
        NGUITools.SetActive(this.blackPanel, false);
    }

	/// <summary>
	/// BOTÓN REANUDAR (AVENTURA)
	/// </summary>
	private void onReload()
	{
		AdPanel.GetComponent<AdvertisementManager>().restartAd();
		
		NGUITools.SetActive(gamePanel, true);
		NGUITools.SetActive(this.gameObject, false);
		NGUITools.SetActive(this.blackPanel, false);
		// Adventure mode also reloads the game state after closing the panel.
		Gameplay.Reload ();
	}

	/// <summary>
	/// BOTÓN INSTRUCCIONES
	/// </summary>
	private void onRules()
	{
        // Ads are hidden while the rules are shown; RulesPanel.goBack shows them again.
        AdvertisementHandler.HideAds();
        NGUITools.SetActive(this.gameObject, false);
        NGUITools.SetActive(rulesPanel, true);
    }

	/// <summary>
	/// Si esta la barra de tiempo presente o no lo esta (Juegos sin tiempo)
	/// </summary>
    void Update()
    {
        // A slider at zero is treated as a game without time, so the bar is only forced on when
        // time remains.
        if (tiempo.GetComponent<UISlider>().sliderValue != 0)
        {
            NGUITools.SetActive(tiempo, true);
        }
       }

	/// <summary>
	/// Al activarse el Game Object, la barra de tiempo aparece.
	/// </summary>
	void OnEnable() {
		NGUITools.SetActive (tiempo, true);
    }
}
