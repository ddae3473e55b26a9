/*
 * Picks one asset tier from the screen width at Awake, then swaps the reference atlas and font for
 * prefab replacements and loads matching background textures into three shared materials. Widths
 * above the SHD cutoff get SHD, widths above the HD cutoff get HD, and the rest get SD; with the
 * default cutoffs, 800 pixels selects HD.
 */
using UnityEngine;


public class ResolutionSwitchController : MonoBehaviour {

	public int HDResolutionCutOff = 512;
	public int SHDResolutionCutOff = 1024; 
	public bool disableInEditor;
	public UIAtlas ReferenceAtlas;
	public UIFont ReferenceFont;
	
	public Material house;
	public Material clouds;
	public Material main_menu;
	
	public UILabel screenWidthLabel;
	public UILabel screenHeightLabel;
	
	
	// Use this for initialization
	void Awake () {

		int screenHeight = Screen.height;
		int screenWidth = Screen.width;

		// The size labels are optional; each is written only when assigned.
		if(screenHeightLabel)
			screenHeightLabel.text = screenHeight.ToString();
		if(screenWidthLabel)
			screenWidthLabel.text = screenWidth.ToString();

		// The cutoffs are strict, so a width of exactly 1024 falls to HD and exactly 512 falls to
		// SD.
		if(screenWidth > SHDResolutionCutOff) // SHD 2048
		{
			// Each path must name a prefab under a Resources folder, because the as-cast yields
			// null otherwise.
			ReferenceAtlas.replacement = (Resources.Load("GUI/SHD/SHD_Atlas") as GameObject).GetComponent<UIAtlas>() ;                  
			ReferenceFont.replacement = (Resources.Load("GUI/SHD/SHDKozuka") as GameObject).GetComponent<UIFont>();
			// SetTexture changes the material asset itself, so every renderer sharing house,
			// clouds or main_menu shows the new texture.
			house.SetTexture ("_MainTex", (Resources.Load("GUI/SHD StaticItems/bg_house")as Texture));
			clouds.SetTexture ("_MainTex", (Resources.Load("GUI/SHD StaticItems/clouds")as Texture));
			main_menu.SetTexture ("_MainTex", (Resources.Load("GUI/SHD StaticItems/bg_main_menu")as Texture));
		}
		else if(screenWidth > HDResolutionCutOff) // HD 1024
		{
			ReferenceAtlas.replacement = (Resources.Load("GUI/HD/HD_Atlas") as GameObject).GetComponent<UIAtlas>() ;  
			ReferenceFont.replacement = (Resources.Load("GUI/HD/HDKozuka") as GameObject).GetComponent<UIFont>();
			house.SetTexture ("_MainTex", (Resources.Load("GUI/HD StaticItems/bg_house")as Texture));
			clouds.SetTexture ("_MainTex", (Resources.Load("GUI/HD StaticItems/clouds")as Texture));
			main_menu.SetTexture ("_MainTex", (Resources.Load("GUI/HD StaticItems/bg_main_menu")as Texture));
		}
		else // SD 512
		{
			ReferenceAtlas.replacement = (Resources.Load("GUI/SD/SD_Atlas") as GameObject).GetComponent<UIAtlas>() ;  
			ReferenceFont.replacement = (Resources.Load("GUI/SD/SDKozuka") as GameObject).GetComponent<UIFont>();
			house.SetTexture ("_MainTex", (Resources.Load("GUI/SD StaticItems/bg_house")as Texture));
			clouds.SetTexture ("_MainTex", (Resources.Load("GUI/SD StaticItems/clouds")as Texture));
			main_menu.SetTexture ("_MainTex", (Resources.Load("GUI/SD StaticItems/bg_main_menu")as Texture));
		}
		
	}
}
