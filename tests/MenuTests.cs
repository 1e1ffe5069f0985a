using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void ButtonsSwitchThePanels()
	{
		Do("click btnPlay");
		Assert.False(Active("MainMenuPanel"));
		Assert.True(Active("ModePanel"));
		Do("click jungle");
		Assert.True(Active("chapterPanel") && Active("chapterPanelsBG"));
		Assert.False(Active("ModePanel"));
		Do("click btnBack");
		Assert.Equal(1, Said("Heyzap: interstitial shown"));
		Assert.True(Active("MainMenuPanel"));
		Assert.False(Active("chapterPanel") || Active("chapterPanelsBG"));
		Do("click btnPlay", "click rock");
		Assert.True(Active("rockLevel"));
		Do("click btnBack");
		Assert.False(Active("rockLevel") || Active("ModePanel"));
		Do("click btnHelp");
		Assert.False(Active("MainMenuPanel"));
		Do("click btnCross");
		Assert.True(Active("MainMenuPanel"));
		Assert.Equal(8, Said("MenuHandler plays sound buttonSound"));
	}

	[Fact]
	public void ExitDialogGoesBackOrQuits()
	{
		Do("click btnExit");
		Assert.Equal(1, Said("Heyzap: interstitial shown"));
		Assert.True(Active("ExitDialogPanel"));
		Assert.False(Active("MainMenuPanel"));
		Do("click btnNo");
		Assert.True(Active("MainMenuPanel"));
		Assert.False(Active("ExitDialogPanel") || Application.quit);
		Do("click btnExit", "click btnYes");
		Assert.True(Application.quit);
	}

	[Fact]
	public void ArrowsShareThePageCount()
	{
		Do("click btnPlay", "click jungle", "click btnRightArrow");
		Assert.True(Active("btnLeftArrow"));
		Do("click btnRightArrow");
		Assert.False(Active("btnRightArrow"));
		Do("click btnLeftArrow");
		Assert.True(Active("btnRightArrow"));
		Do("click btnLeftArrow");
		Assert.False(Active("btnLeftArrow"));
		var pages = Engine.log.Where(l => l.StartsWith("chapterPanel plays animation ")).Select(l => l.Split(' ').Last());
		Assert.Equal(new[] { "anim_p1", "anim_p2", "anim_leftp2", "anim_leftp1" }, pages);
		Assert.Equal(2, Said("btnRightArrow plays animation animRightArrow"));
		Assert.Equal(2, Said("btnLeftArrow plays animation animRightArrow"));
	}

	[Fact]
	public void SoundSettingIsKeptForTheNextRun()
	{
		Do("click btnSoundOn");
		Assert.Equal("False", PlayerPrefs.GetString("SoundValue"));
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Active("btnSoundOFF"));
		Assert.False(Active("btnSoundOn"));

		// A new run: the volume starts at 1 and PlayerPrefs are read again from their file.
		AudioListener.volume = 1;
		PlayerPrefs.path = PlayerPrefs.path;
		Application.LoadLevel(1);
		Do("wait 0.1");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Active("btnSoundOFF"));
		Assert.False(Active("btnSoundOn"));

		Do("click btnSoundOFF");
		Assert.Equal("True", PlayerPrefs.GetString("SoundValue"));
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Active("btnSoundOn"));
	}

	[Fact]
	public void RateAndMoreOpenTheStore()
	{
		Do("click btnRate", "click btnMore");
		Assert.Equal(2, Engine.log.Count(l => l.StartsWith("Open URL https://play.google.com/store/apps/")));
	}

	[Fact]
	public void LockedLevelLoadsNothingAndAnOpenOneLoadsAfterASecond()
	{
		Do("click btnPlay", "click jungle", "click 2", "wait 1.5");
		Assert.Equal(1, Said("level 2 is locked"));
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.Equal(1, Application.loadedLevel);
		Do("click 1");
		Assert.True(Active("loadingSprite"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Do("wait 0.9");
		Assert.Equal(1, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData(2, 2)]
	[InlineData(7, 3)]
	[InlineData(12, 4)]
	public void WonLevelIsOpenAndLoadsItsChapterScene(int level, int scene)
	{
		PlayerPrefs.SetString("Level" + level + "Lock", "False");
		Application.LoadLevel(1);
		Do("click btnPlay", "click jungle");
		Assert.False(Active("level" + level + "Lock"));
		Do("click " + level, "wait 1.1");
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void IntroSwapsTheDragons()
	{
		Do("wait 4.01");
		Assert.True(Active("blackSp") && Active("menuDragon1"));
		Do("wait 1");
		Assert.False(Active("menuDragon1"));
		Assert.True(Active("menuDragon2"));
		Do("wait 6");
		Assert.False(Active("menuDragon2"));
		Assert.True(Active("warrior1") && Active("warrior2") && Active("menuDragon3"));
		GameObject.Find("blackSp").SetActive(false);
		Do("wait 13");
		Assert.False(Active("blackSp"));
		Assert.Equal(new[] { "1", "2", "3" }, Engine.log.Where(l => l.Length == 1));
	}

	[Fact]
	public void CameraDriftsAndDragsPushIt()
	{
		var camera = GameObject.Find("Main Camera");
		Do("wait 10");
		var body = camera.GetComponent<Rigidbody>();
		float x = camera.transform.position.x;
		Assert.True(x < -0.4f);
		Do("wait 1");
		Assert.True(camera.transform.position.x > x);

		Do("press 0 640 360", "wait 0.02", "move 1280 360", "wait 0.5");
		float spin = body.angularVelocity.y;
		Assert.True(spin > 0);
		Do("release 0", "wait 0.5");
		Assert.True(body.angularVelocity.y > 0 && body.angularVelocity.y < spin);

		Do("press 2 640 360", "wait 0.02", "move 640 720", "wait 0.5", "release 2");
		Assert.True(body.velocity.z > 0);
		Assert.Equal(0, body.velocity.x);
	}
}
