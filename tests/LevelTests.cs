using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>What the menu does for an open level: stores it and loads its scene.</summary>
	static void Play(int scene, int level)
	{
		if (level > 0)
			PlayerPrefs.SetInt("SelectedLevel", level);
		Application.LoadLevel(scene);
		Do("wait 0.3");
	}

	static GameObject[] Dragons() { return GameObject.FindGameObjectsWithTag("Enemy"); }

	[Fact]
	public void StoredLevelScriptShowsItsObjectiveAndSpawnsTwoDragons()
	{
		Play(3, 6);
		Assert.True(GameObject.Find("LevelHandler").GetComponent<Levl6>().enabled);
		Assert.True(Active("missionObjective"));
		var dragons = Dragons();
		Assert.Equal(2, dragons.Length);
		Assert.NotEqual(dragons[0].transform.position, dragons[1].transform.position);
	}

	[Theory]
	[InlineData(0, 2)]
	[InlineData(14, 0)]
	public void WithoutAStoredLevelLevel1StartsAndOutsideTheRangeNone(int level, int dragons)
	{
		Play(2, level);
		Assert.Equal(level == 0, GameObject.Find("LevelHandler").GetComponent<Levl1>().enabled);
		Assert.Equal(dragons, Dragons().Length);
	}

	[Fact]
	public void KillingEveryDragonWins()
	{
		Do("click btnPlay", "click jungle", "click 1", "wait 1.5");
		var label = GameObject.Find("scoreLabel").GetComponent<UILabel>();
		var gun = GameObject.Find("m24_gun").GetComponent<Gun>();
		var input = GameObject.Find("Player").GetComponent<FPSInputController>();
		gun.Zooming = true;
		Assert.Equal("0/2", label.text);
		Do("kill", "wait 0.3");
		Assert.Equal("1/2", label.text);
		Assert.Equal(0, Said("You Win"));
		Do("kill", "wait 0.3");
		Assert.Equal("2/2", label.text);
		Assert.Equal(1, Said("You Win"));
		Assert.Equal(1, Said("Unity Ads: ad shown"));
		Assert.False(Active("HudPanel") || Active("m24_gun") || gun.Zooming || input.enabled);
		Assert.False(Active("MissionCompletePanel"));
		Do("wait 1");
		Assert.True(Active("MissionCompletePanel"));
		Assert.Equal("False", PlayerPrefs.GetString("Level2Lock"));
	}

	[Theory]
	[InlineData(3, 6, "Level7Lock")]
	[InlineData(4, 12, "Level13Lock")]
	[InlineData(3, 8, null)]
	public void WinOpensTheNextLevelOfItsChapter(int scene, int level, string key)
	{
		Play(scene, level);
		Do("kill", "kill", "wait 0.3");
		var opened = Enumerable.Range(2, 12).Select(n => "Level" + n + "Lock").Where(k => PlayerPrefs.GetString(k) == "False");
		Assert.Equal(key == null ? new string[0] : new[] { key }, opened);
	}

	[Fact]
	public void HitsLowerHealthAndZeroFailsTheMission()
	{
		Play(2, 1);
		Do("hit 0.25");
		Assert.Equal(0.75f, GameObject.Find("healthBar").GetComponent<UISprite>().fillAmount);
		Assert.True(Active("playerHitImage"));
		Do("hit 0.75");
		Assert.Equal(1, Said("Player plays animation anim_playerDeathj"));
		Do("wait 0.3");
		Assert.False(Active("fpsMain") || Active("HudPanel") || Active("m24_gun"));
		Assert.True(Active("myDeathPlayer(Clone)"));
		Assert.Equal(1, Said("LevelHandler plays sound playerDieSound"));
		Assert.Equal(1, Said("LevelHandler plays sound personDeathVoice"));
		Assert.Equal(1, Said("Unity Ads: ad shown"));
		Do("wait 4.5");
		Assert.False(Active("FailedPanel"));
		Do("wait 0.5");
		Assert.True(Active("FailedPanel"));
	}

	[Fact]
	public void LaterHitsDoNotFailTheMissionAgain()
	{
		Play(2, 1);
		Do("hit 1", "wait 0.3", "hit 1", "wait 0.3");
		Assert.Equal(1, Said("Player plays animation anim_playerDeathj"));
		Assert.Single(Engine.Live(), o => o.name == "myDeathPlayer(Clone)");
	}

	[Fact]
	public void NoDefeatOnceTheMissionIsWon()
	{
		Play(2, 1);
		Do("kill", "kill", "wait 0.3", "hit 1", "wait 6");
		Assert.Equal(0, Said("Player plays animation anim_playerDeathj"));
		Assert.False(Active("FailedPanel"));
	}
}
