using UnityEngine;

/// <summary>
/// Holds the menu scene's objects for MenuButtonClicks, which finds it by the name "MenuHandler". Its Start
/// applies what the game stored: the levels won open, and the sound setting.
/// </summary>
public class MenuHandler : MonoBehaviour
{

	public GameObject MainMenuPanel;
	public GameObject ExitDialogPanel;
	public GameObject chapterPanelsBG;
	public GameObject chapterPanel;
	public GameObject ModePanel;
	public GameObject jungle;
	public GameObject rockLevel;
	public GameObject loadingSprite;
	public GameObject featureGrpahics;
	
	public GameObject level2Lock;
	public GameObject level3Lock;
	public GameObject level4Lock;
	public GameObject level5Lock;
	public GameObject level6Lock;
	public GameObject level7Lock;
	public GameObject level8Lock;
	
	public GameObject level10Lock;
	public GameObject level11Lock;
	public GameObject level12Lock;
	public GameObject level13Lock;
	
	public GameObject SoundOnBtn;
	public GameObject SoundOffBtn;
	
	public GameObject rightArrowBtn;
	public GameObject leftArrowBtn;
	
	void Start ()
	{
		// ScoreScript stores "False" under LevelNLock when the level before it is won. Level 9 has no lock.
		GameObject[] locks = {level2Lock, level3Lock, level4Lock, level5Lock, level6Lock, level7Lock, level8Lock, null, level10Lock, level11Lock, level12Lock, level13Lock};
		for(int i = 0; i < locks.Length; i++)
		{
			if(locks[i] != null && PlayerPrefs.GetString("Level"+(i+2)+"Lock","True") == "False")
				locks[i].SetActive(false);
		}
		
		// MenuButtonClicks stores "False" under SoundValue when the sound is turned off.
		bool soundOn = PlayerPrefs.GetString("SoundValue","True") != "False";
		SoundOnBtn.SetActive(soundOn);
		SoundOffBtn.SetActive(!soundOn);
		AudioListener.volume = soundOn ? 1 : 0;
	}
}
