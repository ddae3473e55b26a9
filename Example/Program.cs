// Plays Unity's part for the game's scripts: builds the objects that the scenes hold, sends Awake,
// Start and Update as Unity does, runs the word finder and carries out what the user does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Example {

	/// <summary>
	/// Every object Make creates, in creation order; Awake, Start and Update go out in this order.
	/// Destroyed objects stay listed.
	/// </summary>
	static readonly List<GameObject> objects = new List<GameObject>();

	/// <summary>
	/// Returns the component so the caller can wire its fields or add more components.
	/// </summary>
	static T Make<T>(string name) where T : Component, new() {
		GameObject go = new GameObject(name);
		objects.Add(go);
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Sends Update to each object that is neither destroyed nor switched off. The filter runs once
	/// before any Update, so an object switched on mid-frame waits for the next frame.
	/// </summary>
	static void Frame() {
		foreach (GameObject go in objects.Where(o => o && o.activeSelf).ToArray())
			go.SendMessage("Update");
	}

	static void Main(string[] args) {
		// For example: 800 600 amorsae 4 pause PausePanel.onResume MusicSlider=0.5, where the
		// fourth value is the word length.
		if (args.Length < 4) {
			Console.WriteLine("usage: WIDTH HEIGHT LETTERS LENGTH [ACTION ...]");
			return;
		}
		// Set before Awake, where the scalers read it; on a 512-wide screen MenuPlay takes 1024 /
		// 512 = 2 as its ratio.
		Screen.width = int.Parse(args[0]);
		Screen.height = int.Parse(args[1]);
		// Every frame lasts a quarter second.
		Time.deltaTime = 0.25f;
		// The device's saved settings, and the game scene as the level loaded.
		PlayerPrefs.SetFloat("Music volume", 1);
		PlayerPrefs.SetFloat("FX volume", 1);
		// LoadLevel only records its index, so a level change shows as this number moving off 1.
		Application.loadedLevel = 1;

		// The menu scene.
		Make<AudioSource>("Menu").gameObject.AddComponent<MenuPlay>();
		Make<UISlider>("MusicSlider").gameObject.AddComponent<ControlVolume>();
		Make<UISlider>("FXSlider").gameObject.AddComponent<ControlSoundsVolume>();
		Transform[] scaled = { Make<Resize>("Title").transform, Make<ResizeGrid>("LevelGrid").transform, Make<RollController>("Roll").transform };
		ResolutionSwitchController assets = Make<ResolutionSwitchController>("ResolutionSwitch");
		assets.ReferenceAtlas = Make<UIAtlas>("ReferenceAtlas");
		assets.ReferenceFont = Make<UIFont>("ReferenceFont");
		assets.house = new Material();
		assets.clouds = new Material();
		assets.main_menu = new Material();
		assets.screenWidthLabel = Make<UILabel>("WidthLabel");
		assets.screenHeightLabel = Make<UILabel>("HeightLabel");
		UIPanel[] clips = { Make<UIPanel>("GameModes"), Make<UIPanel>("RulesDraggablePanel") };
		UIGrid[] grids = { Make<UIGrid>("GameModeGrid"), Make<UIGrid>("RulesGrid") };
		Make<PlayModeController>("PlayModes").gameObject.AddComponent<RulesPanelStart>();

		// The game scene.
		ExampleSceneManager manager = Make<ExampleSceneManager>("Scene Controller");
		DificultyConfig difficulty = manager.gameObject.AddComponent<DificultyConfig>();
		difficulty.numLetters = args[2].Length;
		difficulty.numHints = 3;
		GameObject game = Make<UIPanel>("GamePanel").gameObject;
		GameObject black = Make<UIPanel>("BlackPanel").gameObject;
		PausePanel pause = Make<PausePanel>("PausePanel");
		QuitPanel quit = Make<QuitPanel>("QuitPanel");
		RulesPanel rules = Make<RulesPanel>("RulesPanel");
		GameObject score = Make<UIPanel>("ScorePanel").gameObject;
		GameObject scoreNoTime = Make<UIPanel>("ScoreNoTimePanel").gameObject;
		GameObject ads = Make<AdvertisementManager>("AdPanel").gameObject;
		UISlider time = Make<UISlider>("TimeBar");
		pause.scorePanel = score;
		pause.gamePanel = quit.gamePanel = game;
		pause.rulesPanel = rules.gameObject;
		pause.blackPanel = quit.blackPanel = black;
		pause.quitPanel = quit.gameObject;
		pause.AdPanel = quit.AdPanel = rules.AdPanel = ads;
		pause.tiempo = time.gameObject;
		pause.background = time.gameObject.AddComponent<UIFilledSprite>();
		pause.Gameplay = manager;
		quit.scoreNoTimePanel = scoreNoTime;
		rules.PausePanel = pause.gameObject;
		// Only the game panel stays open. Switching off sends no message, so nothing reacts before
		// Awake.
		GameObject[] panels = { game, black, pause.gameObject, quit.gameObject, rules.gameObject, score, scoreNoTime, time.gameObject };
		foreach (GameObject closed in panels.Skip(1))
			closed.SetActive(false);
		Transform[] weapons = { Make<DestroyWeapon>("Estrella(Clone)").transform, Make<DestroyWeapon>("Bomba(Clone)").transform, Make<DestroyWeapon>("Letra(Clone)").transform };

		// All Awakes run before any Start, as in Unity, so Start sees values that another object's
		// Awake set, such as MenuPlay.sizeRatio.
		foreach (GameObject go in objects.ToArray())
			go.SendMessage("Awake");
		foreach (GameObject go in objects.ToArray())
			go.SendMessage("Start");
		Frame();

		Console.WriteLine("screen labels: " + assets.screenWidthLabel.text + " x " + assets.screenHeightLabel.text);
		Console.WriteLine("atlas: " + assets.ReferenceAtlas.replacement.name + ", font: " + assets.ReferenceFont.replacement.name);
		Console.WriteLine("textures: " + string.Join(", ", new[] { assets.house, assets.clouds, assets.main_menu }.Select(m => m.GetTexture("_MainTex").name)));
		foreach (Transform t in scaled)
			Console.WriteLine(t.name + " scale: " + t.localScale);
		for (int i = 0; i < clips.Length; i++)
			Console.WriteLine(clips[i].name + " clip: " + clips[i].clipRange + ", " + grids[i].name + " cell width: " + grids[i].cellWidth);
		Console.WriteLine("difficulty: " + difficulty.numLetters + " letters, " + difficulty.numHints + " hints");

		// The printed count is expected to equal the number of words found.
		Palabras palabras = new Palabras(args[2].ToCharArray(), int.Parse(args[3]), 0);
		palabras.construirPalabras(0);
		Console.WriteLine("words: " + string.Join(" ", palabras.allWords) + " (cont " + palabras.cont + ")");

		foreach (string action in args.Skip(4)) {
			// Name=value drags that object's slider; Name.Method sends a message.
			string[] drag = action.Split('=');
			int dot = action.LastIndexOf('.');
			// Name.Method sends Method to the newest active object called Name, split at the last
			// dot. A closed panel is never found, so it takes no button press.
			GameObject receiver = dot > 0 ? GameObject.Find(action.Substring(0, dot)) : null;
			if (action == "timer") {
				ExampleSceneManager.timer = true;
				time.sliderValue = 1;
			} else if (action == "pause") {
				// Goes through NGUITools so that the newly opened panels get OnEnable.
				NGUITools.SetActive(black, true);
				NGUITools.SetActive(pause.gameObject, true);
			} else if (drag.Length == 2) {
				// Checked before Name.Method, so a decimal point, as in MusicSlider=0.5, is not
				// read as a method call.
				GameObject target = GameObject.Find(drag[0]);
				UISlider slider = target ? target.GetComponent<UISlider>() : null;
				// A missing object or slider is reported. Otherwise the value is parsed with the
				// invariant culture and clamped by the slider, so FXSlider=1.5 sets 1.
				if (slider == null)
					Console.WriteLine(action + ": no slider there");
				else
					slider.sliderValue = float.Parse(drag[1], CultureInfo.InvariantCulture);
			} else if (receiver) {
				receiver.SendMessage(action.Substring(dot + 1));
			} else {
				Console.WriteLine(action + ": no such active object");
			}
			// One frame per action, so Update-driven changes such as the spin reach the status
			// line.
			Frame();
			// A destroyed weapon drops out of the clone list, since its object then converts to
			// false.
			Console.WriteLine(action + " -> open: " + string.Join(" ", panels.Where(p => p.activeSelf).Select(p => p.name))
				+ "; ads " + (AdvertisementHandler.showing ? "on" : "off")
				+ "; music " + MenuPlay.MenuSong.volume + " (saved " + PlayerPrefs.GetFloat("Music volume") + ")"
				+ "; effects " + AudioListener.volume + " (saved " + PlayerPrefs.GetFloat("FX volume") + ")"
				+ "; level " + Application.loadedLevel
				+ "; star " + weapons[0].eulerAngles.z + ", bomb " + weapons[1].eulerAngles.z
				+ "; clones " + string.Join(" ", weapons.Where(w => w.gameObject).Select(w => w.name)));
		}
	}
}
