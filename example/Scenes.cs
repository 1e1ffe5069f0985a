// Lays out the game's scenes in code, as Unity's scene files would, and registers them under the build settings'
// indexes: 1 the menu; 2, 3 and 4 the level scenes of chapters C1, C2 and C3, which share one layout.
// Art and sound are blank placeholders.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.scenes[1] = Menu;
		Engine.scenes[2] = Engine.scenes[3] = Engine.scenes[4] = Level;
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var obj = new GameObject(name);
		obj.SetActive(active);
		if (parent != null)
			obj.transform.parent = parent.transform;
		return obj;
	}

	static GameObject Button(string name, GameObject parent, bool active = true)
	{
		var button = Obj(name, parent, active);
		button.AddComponent<MenuButtonClicks>();
		return button;
	}

	/// <summary>An asset, outside the scene until it is instantiated.</summary>
	static GameObject Prefab(string name, string tag)
	{
		var prefab = new GameObject(name) { tag = tag };
		Engine.objects.Remove(prefab);
		return prefab;
	}

	static void Menu()
	{
		var handler = Obj("MenuHandler");
		handler.AddComponent<AudioSource>();
		handler.AddComponent<MenuSounds>().buttonSound = new AudioClip { name = "buttonSound" };
		handler.AddComponent<HeyzapAdding>();
		var menu = handler.AddComponent<MenuHandler>();

		var camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraSmoothiness>();

		var intro = Obj("DragonChanger").AddComponent<DragonChanger>();
		intro.menuDragon1 = Obj("menuDragon1");
		intro.menuDragon2 = Obj("menuDragon2", null, false);
		intro.menuDragon3 = Obj("menuDragon3", null, false);
		intro.warror1 = Obj("warrior1", null, false);
		intro.warrior2 = Obj("warrior2", null, false);
		intro.blackSp = Obj("blackSp", null, false);

		menu.MainMenuPanel = Obj("MainMenuPanel");
		foreach (var name in new[] { "btnPlay", "btnHelp", "btnExit", "btnRate", "btnMore" })
			Button(name, menu.MainMenuPanel);
		menu.SoundOnBtn = Button("btnSoundOn", menu.MainMenuPanel);
		menu.SoundOffBtn = Button("btnSoundOFF", menu.MainMenuPanel, false);

		menu.ModePanel = Obj("ModePanel", null, false);
		menu.jungle = Button("jungle", menu.ModePanel);
		Button("rock", menu.ModePanel);
		Button("btnBack", menu.ModePanel);

		menu.chapterPanelsBG = Obj("chapterPanelsBG", null, false);
		menu.chapterPanel = Obj("chapterPanel", null, false);
		menu.chapterPanel.AddComponent<Animation>();
		menu.rightArrowBtn = Button("btnRightArrow", menu.chapterPanel);
		menu.rightArrowBtn.AddComponent<Animation>();
		menu.leftArrowBtn = Button("btnLeftArrow", menu.chapterPanel, false);
		menu.leftArrowBtn.AddComponent<Animation>();
		for (int level = 1; level <= 13; level++)
		{
			var button = Button(level.ToString(), menu.chapterPanel);
			if (level != 1 && level != 9)
				typeof(MenuHandler).GetField("level" + level + "Lock").SetValue(menu, Obj("level" + level + "Lock", button));
		}
		Button("btnBack", menu.chapterPanel);

		menu.rockLevel = Obj("rockLevel", null, false);
		Button("btnBack", menu.rockLevel);
		menu.ExitDialogPanel = Obj("ExitDialogPanel", null, false);
		Button("btnYes", menu.ExitDialogPanel);
		Button("btnNo", menu.ExitDialogPanel);
		Button("btnCross", null);
		menu.loadingSprite = Obj("loadingSprite", null, false);
		menu.featureGrpahics = Obj("featureGrpahics");
	}

	static void Level()
	{
		var handler = Obj("LevelHandler");
		handler.AddComponent<AudioSource>();
		var level = handler.AddComponent<LevelHandler>();
		var score = handler.AddComponent<ScoreScript>();
		var sounds = handler.AddComponent<SoundHandler>();
		foreach (var clip in typeof(SoundHandler).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			clip.SetValue(sounds, new AudioClip { name = clip.Name });
		handler.AddComponent<ScriptEnabler>();

		level.HudPanel = Obj("HudPanel");
		score.scoreLabel = Obj("scoreLabel", level.HudPanel).AddComponent<UILabel>();
		var healthBar = Obj("healthBar", level.HudPanel);
		healthBar.AddComponent<UISprite>();
		level.playerHitImage = Obj("playerHitImage", null, false);
		level.PauseGamePanel = Obj("PauseGamePanel", null, false);
		level.MissionCompletePanel = Obj("MissionCompletePanel", null, false);
		level.FailedPanel = Obj("FailedPanel", null, false);
		var objective = Obj("missionObjective", null, false);

		level.Player = Obj("Player");
		level.Player.AddComponent<FPSInputController>();
		level.Player.AddComponent<Animation>();
		level.Player.AddComponent<PlayerHealth>().healthBar = healthBar;
		level.fpsMain = Obj("fpsMain");
		level.gunView = Obj("gunView");
		level.m24_gun = Obj("m24_gun", level.gunView);
		level.m24_gun.AddComponent<Gun>();
		level.SpBlack = Obj("SpBlack", null, false);
		for (int i = 0; i < 3; i++)
		{
			var spot = Obj("GenPos");
			spot.tag = "GenPos";
			spot.transform.position = new Vector3(20 * i, 0, 40);
		}

		var dragon = Prefab("yellowDragon", "Enemy");
		var attackingDragon = Prefab("yellowAttackingDragon", "Enemy");
		score.myDeathPlayer = Prefab("myDeathPlayer", "Untagged");
		// levl2 comes first, so that ScriptEnabler's GetComponent<levl2> finds it rather than a level script derived from it.
		var levelScripts = new[] { typeof(levl2), typeof(Levl1), typeof(Levl3), typeof(Levl4), typeof(Levl5), typeof(Levl6), typeof(Levl7), typeof(Levl8),
			typeof(Level9), typeof(Level10), typeof(Level11), typeof(Level12), typeof(Level13) };
		foreach (var type in levelScripts)
		{
			var script = (levl2)handler.AddComponent(type);
			script.enabled = false;
			script.yellowDragon = dragon;
			script.yellowAttackingDragon = attackingDragon;
			script.missionObjective = objective;
		}
	}
}
