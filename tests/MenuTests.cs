/*
 * Checks the menu scene's scripts by building each object, sending it Awake or Start as Unity
 * would, and comparing the resulting scales, clip ranges, cell widths, art names and volumes. Each
 * test sets Screen.width first, since these scripts read it when they wake.
 * ShowsSavedVolumeAndSavesDrags serves both volume sliders: it seeds the saved value, wakes the
 * control, drags the slider and reads the volume through the delegate.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests {

	/// <summary>
	/// The control is added beside the slider, so the OnSliderChange that each drag sends reaches
	/// it. Awake goes to every component on the object.
	/// </summary>
	static void ShowsSavedVolumeAndSavesDrags<T>(string key, Func<float> volume) where T : Component, new() {
		PlayerPrefs.SetFloat(key, 0.3f);
		UISlider slider = Scene.Make<UISlider>("Slider");
		slider.gameObject.AddComponent<T>();
		slider.gameObject.SendMessage("Awake");
		Assert.Equal(0.3f, slider.sliderValue);
		slider.sliderValue = 0.6f;
		Assert.Equal(0.6f, volume());
		Assert.Equal(0.6f, PlayerPrefs.GetFloat(key));
		slider.sliderValue = 0;
		Assert.Equal(0f, volume());
		Assert.Equal(-0.1f, PlayerPrefs.GetFloat(key));
	}

	static void MenuAwakes(int width) {
		Screen.width = width;
		GameObject menu = Scene.Make<AudioSource>("Menu").gameObject;
		menu.AddComponent<MenuPlay>();
		menu.SendMessage("Awake");
	}

	[Fact]
	public void MusicSliderSetsTheMenuSong() {
		// The menu's Awake must run first so that MenuPlay.MenuSong holds the AudioSource the
		// delegate reads.
		MenuAwakes(1024);
		ShowsSavedVolumeAndSavesDrags<ControlVolume>("Music volume", () => MenuPlay.MenuSong.volume);
	}

	[Fact]
	public void EffectsSliderSetsTheListener() {
		// Needs no menu, since the effects volume lives on the static AudioListener.
		ShowsSavedVolumeAndSavesDrags<ControlSoundsVolume>("FX volume", () => AudioListener.volume);
	}

	[Theory]
	[InlineData(256, 0.5, 230, 137.5)]
	[InlineData(768, 0.75, 455, 412.5)]
	[InlineData(1200, 0.5859375, 944, 644.53125)]
	[InlineData(1536, 0.75, 944, 825)]
	public void GridAndRollScaleByTheirWidthBand(int width, double grid, double rollX, double rollY) {
		// The four widths fall in different bands of the grid and roll scales; values are compared
		// to four decimal places.
		Screen.width = width;
		ResizeGrid resizeGrid = Scene.Make<ResizeGrid>("Grid");
		RollController roll = Scene.Make<RollController>("Roll");
		resizeGrid.gameObject.SendMessage("Awake");
		roll.gameObject.SendMessage("Awake");
		Assert.Equal(grid, resizeGrid.transform.localScale.x, 4);
		Assert.Equal(grid, resizeGrid.transform.localScale.y, 4);
		Assert.Equal(rollX, roll.transform.localScale.x, 4);
		Assert.Equal(rollY, roll.transform.localScale.y, 4);
	}

	[Fact]
	public void PanelsClipAndGridsWidenByTheScreenRatio() {
		// A 512-wide screen makes MenuPlay.sizeRatio 1024 / 512 = 2 before the controllers and the
		// title wake.
		MenuAwakes(512);
		UIPanel modes = Scene.Make<UIPanel>("GameModes");
		UIGrid modeGrid = Scene.Make<UIGrid>("GameModeGrid");
		UIPanel rules = Scene.Make<UIPanel>("RulesDraggablePanel");
		UIGrid rulesGrid = Scene.Make<UIGrid>("RulesGrid");
		Resize resize = Scene.Make<Resize>("Title");
		resize.transform.localScale = new Vector3(4, 6, 5);
		GameObject controllers = Scene.Make<PlayModeController>("Controllers").gameObject;
		controllers.AddComponent<RulesPanelStart>();
		controllers.SendMessage("Awake");
		controllers.SendMessage("Start");
		resize.gameObject.SendMessage("Start");
		Assert.Equal(new Vector4(0, 0, 512, 275), modes.clipRange);
		Assert.Equal(300, modeGrid.cellWidth);
		Assert.Equal(new Vector4(0, 0, 295, 240), rules.clipRange);
		Assert.Equal(350, rulesGrid.cellWidth);
		// The title's x and y are expected halved, matching the ratio of 2, and its z is expected
		// to end at 1.
		Assert.Equal(new Vector3(2, 3, 1), resize.transform.localScale);
	}

	[Theory]
	[InlineData(400, "SD", false)]
	[InlineData(800, "HD", true)]
	[InlineData(1200, "SHD", false)]
	public void AssetSwitchPicksTheArtOfTheWidthBand(int width, string size, bool labels) {
		// Widths 400, 800 and 1200 pick the SD, HD and SHD art. Only the 800 case wires the screen
		// labels and checks their text.
		Screen.width = width;
		Screen.height = 600;
		ResolutionSwitchController assets = Scene.Make<ResolutionSwitchController>("Switch");
		assets.ReferenceAtlas = Scene.Make<UIAtlas>("Atlas");
		assets.ReferenceFont = Scene.Make<UIFont>("Font");
		assets.house = new Material();
		assets.clouds = new Material();
		assets.main_menu = new Material();
		if (labels) {
			assets.screenWidthLabel = Scene.Make<UILabel>("Width");
			assets.screenHeightLabel = Scene.Make<UILabel>("Height");
		}
		assets.gameObject.SendMessage("Awake");
		// Resources.Load names each asset by its path, and a prefab's component takes its object's
		// name, so these names show which files were loaded.
		Assert.Equal("GUI/" + size + "/" + size + "_Atlas", assets.ReferenceAtlas.replacement.name);
		Assert.Equal("GUI/" + size + "/" + size + "Kozuka", assets.ReferenceFont.replacement.name);
		Assert.Equal("GUI/" + size + " StaticItems/bg_house", assets.house.GetTexture("_MainTex").name);
		Assert.Equal("GUI/" + size + " StaticItems/clouds", assets.clouds.GetTexture("_MainTex").name);
		Assert.Equal("GUI/" + size + " StaticItems/bg_main_menu", assets.main_menu.GetTexture("_MainTex").name);
		if (labels) {
			Assert.Equal("800", assets.screenWidthLabel.text);
			Assert.Equal("600", assets.screenHeightLabel.text);
		}
	}
}
