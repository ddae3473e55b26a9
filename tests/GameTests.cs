/*
 * Checks the pause, quit and rules panels and the weapon clones. It wires them as the game scene
 * does and sends the messages that Unity or a button press would. xUnit builds a fresh instance
 * for each test, so every test gets its own panels. The constructor closes the game, no-time
 * score, rules and time objects and resets the static timer and ad flags, which all tests share.
 * Each test then asserts which objects are open, what the ads flag holds and what was loaded.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {

	readonly GameObject game = new GameObject("Game");
	readonly GameObject black = new GameObject("Black");
	readonly GameObject scoreNoTime = new GameObject("ScoreNoTime");
	readonly PausePanel pause = Scene.Make<PausePanel>("PausePanel");
	readonly QuitPanel quit = Scene.Make<QuitPanel>("QuitPanel");
	readonly RulesPanel rules = Scene.Make<RulesPanel>("RulesPanel");
	readonly UISlider time = Scene.Make<UISlider>("Tiempo");

	public GameTests() {
		GameObject ads = Scene.Make<AdvertisementManager>("AdPanel").gameObject;
		pause.Gameplay = Scene.Make<ExampleSceneManager>("Scene Controller");
		pause.gamePanel = quit.gamePanel = game;
		pause.blackPanel = quit.blackPanel = black;
		pause.AdPanel = quit.AdPanel = rules.AdPanel = ads;
		pause.quitPanel = quit.gameObject;
		pause.rulesPanel = rules.gameObject;
		pause.tiempo = time.gameObject;
		quit.scoreNoTimePanel = scoreNoTime;
		rules.PausePanel = pause.gameObject;
		quit.gameObject.SendMessage("Start");
		foreach (GameObject closed in new[] { game, scoreNoTime, rules.gameObject, time.gameObject })
			closed.SetActive(false);
		// These are static and outlive the previous test, so each test starts untimed and with ads
		// hidden.
		ExampleSceneManager.timer = false;
		AdvertisementHandler.HideAds();
	}

	[Fact]
	public void PauseHomeOpensTheQuitPanel() {
		quit.gameObject.SetActive(false);
		pause.gameObject.SendMessage("onGoHome");
		Assert.True(quit.gameObject.activeSelf);
		Assert.False(pause.gameObject.activeSelf);
	}

	[Theory]
	[InlineData("PausePanel", "onResume", true, "")]
	[InlineData("PausePanel", "onReload", true, "Application.LoadLevel(3)")]
	[InlineData("QuitPanel", "onResume", false, "")]
	public void ResumeReturnsToTheGame(string panel, string button, bool restartsAds, string loaded) {
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		Application.loadedLevel = 3;
		// Objects from earlier tests stay in the shared scene list, but Find returns the newest
		// active one, which is this instance's panel.
		GameObject panelObject = GameObject.Find(panel);
		panelObject.SendMessage(button);
		Assert.Equal(restartsAds, AdvertisementHandler.showing);
		Assert.True(game.activeSelf);
		Assert.False(panelObject.activeSelf);
		Assert.False(black.activeSelf);
		// Application.LoadLevel writes its line to the captured console, and 3 is the level set
		// above; an empty log means nothing was loaded.
		Assert.Equal(loaded, log.ToString().Trim());
	}

	[Fact]
	public void RulesHideTheAdsAndBackShowsThemWithThePausePanel() {
		AdvertisementHandler.ShowAds();
		pause.gameObject.SendMessage("onRules");
		Assert.False(AdvertisementHandler.showing);
		Assert.True(rules.gameObject.activeSelf);
		Assert.False(pause.gameObject.activeSelf);
		rules.gameObject.SendMessage("goBack");
		Assert.True(AdvertisementHandler.showing);
		Assert.True(pause.gameObject.activeSelf);
		Assert.False(rules.gameObject.activeSelf);
	}

	[Fact]
	public void TimeBarShowsOnOpeningAndWhileTimeIsLeft() {
		// Switching off first makes the next switch-on send OnEnable; on a panel that is already
		// open it would send nothing.
		pause.gameObject.SetActive(false);
		NGUITools.SetActive(pause.gameObject, true);
		Assert.True(time.gameObject.activeSelf);
		time.gameObject.SetActive(false);
		// The slider still holds 0 because it was never set, and the bar is expected to stay
		// closed.
		pause.gameObject.SendMessage("Update");
		Assert.False(time.gameObject.activeSelf);
		time.sliderValue = 0.5f;
		pause.gameObject.SendMessage("Update");
		Assert.True(time.gameObject.activeSelf);
	}

	[Fact]
	public void QuitWithoutTimerShowsTheNoTimeScore() {
		AdvertisementHandler.ShowAds();
		quit.gameObject.SendMessage("onGoHome");
		Assert.False(AdvertisementHandler.showing);
		Assert.True(scoreNoTime.activeSelf);
		Assert.False(quit.gameObject.activeSelf);
	}

	[Fact]
	public void QuitWithTimerGoesToTheMenuLevel() {
		ExampleSceneManager.timer = true;
		Application.loadedLevel = 3;
		quit.gameObject.SendMessage("onGoHome");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(scoreNoTime.activeSelf);
		ExampleSceneManager.timer = false;
	}

	[Theory]
	[InlineData("Estrella(Clone)", 90)]
	[InlineData("Bomba(Clone)", 90)]
	[InlineData("Letra(Clone)", 0)]
	public void WeaponClonesSpinOneTurnASecond(string name, float turned) {
		Time.deltaTime = 0.25f;
		DestroyWeapon weapon = Scene.Make<DestroyWeapon>(name);
		weapon.gameObject.SendMessage("Update");
		// Star and bomb are expected to turn a quarter, 90, over the quarter-second frame; the
		// letter is expected not to turn.
		Assert.Equal(turned, weapon.transform.eulerAngles.z);
	}

	[Fact]
	public void DestroyRemovesTheWeapon() {
		DestroyWeapon weapon = Scene.Make<DestroyWeapon>("Estrella(Clone)");
		weapon.gameObject.SendMessage("destroy");
		// Uses the implicit bool conversion, which gives false once the object is marked
		// destroyed.
		Assert.False(weapon.gameObject);
	}
}
