/*
 * Tracks how many objects tagged "Enemy" remain and ends the level. StatusChecker polls every 0.2
 * s and updates the kill label. When no enemies are left, it shows an ad, marks the mission
 * complete, hides the HUD and the gun, saves the unlock for the next level and stops polling. When
 * PlayerHealth sets isMissionFailed, it plays the death sequence instead and then stops. Awake
 * sets up the ad service, and Awake runs before Start.
 */
using UnityEngine;
using UnityEngine.Advertisements;

// ScoreScript 
//  Simply keeps track of the number of "Enemy" objects on the current
//  level. This class also alerts the player of when they have completed
//  a level.

public class ScoreScript : MonoBehaviour {
	
	public GameObject myDeathPlayer ;
	   
	/// <summary>
	/// Counted in Start and counted again on the first StatusChecker tick. Enemy-tagged objects
	/// created after this Start, for example by another script's Start, are therefore still
	/// counted.
	/// </summary>
	int totalNoOfEnemies;
	public int totalEnemiesKilled;
	
	GameObject playerObj;
	GameObject fpsMain;
	GameObject objFinder;
	
	GameObject hudPanel;
	GameObject missionCompletePanel;
	GameObject pausePanel;
	GameObject failedPanel ;
	GameObject gunView;
	GameObject m24Gun ;
	GameObject blackImage;
	
	public bool isMissionFailed;
	public bool isMissionCompleted;
	int selectedLevelNo;
	public UILabel scoreLabel;
	
	SoundHandler soundObj;
	bool isTotCheck;
	
	
	// Use this for initialization
	
	void Start () 
	{
		// totakKill is the number on the left of the label. This class only resets it and reads
		// it.
		totakKill=0;
		
		isTotCheck = false;
		
		// Defaults to 1 if the menu never saved a level.
		selectedLevelNo = PlayerPrefs.GetInt("SelectedLevel",1);
		isMissionFailed = false;
		isMissionCompleted = false;
		
		GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		totalNoOfEnemies  = allEnemies.Length;
		

		
		InvokeRepeating("StatusChecker",0.2f,0.2f);
		objFinder = GameObject.Find("LevelHandler");
		soundObj = objFinder.GetComponent<SoundHandler>();
	
		hudPanel = objFinder.GetComponent<LevelHandler>().HudPanel;
		playerObj = objFinder.GetComponent<LevelHandler>().Player;
		fpsMain = objFinder.GetComponent<LevelHandler>().fpsMain;
		pausePanel = objFinder.GetComponent<LevelHandler>().PauseGamePanel;
		missionCompletePanel = objFinder.GetComponent<LevelHandler>().MissionCompletePanel;
		failedPanel = objFinder.GetComponent<LevelHandler>().FailedPanel;
		
		gunView = objFinder.GetComponent<LevelHandler>().gunView;
		m24Gun = objFinder.GetComponent<LevelHandler>().m24_gun;
		
		blackImage = objFinder.GetComponent<LevelHandler>().SpBlack;
		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void Awake()
	{
		if (Advertisement.isSupported) 
		{
        // Initialize the Ad service
        // Argument 1: Unity Game ID (from Dashboard)
        // Argument 2 (optional): enable/disable test ads
       Advertisement.Initialize ("YOUR_GAME_ID",false);
		} 
		else 
		{
        Debug.Log ("Platform not supported");
		}
	}
	
	public int totakKill;
	void StatusChecker()
	{
		// Find All Enemy Objects
		GameObject[] allEnemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		if(!isTotCheck)
		{
		isTotCheck = true;	
		totalNoOfEnemies  = allEnemies.Length;	
		}
		
		// Shows kills over total, for example "3/10".
		scoreLabel.text = totakKill.ToString()+"/"+totalNoOfEnemies.ToString();
		
		// If All Enemies Are Dead
		if (allEnemies.Length <= 0)
		{

			ShowOptions option = new ShowOptions();
			option.resultCallback = result => { Debug.Log(result.ToString()); };
			Advertisement.Show (null, option);
			
			isMissionCompleted = true;
			
			// Display Level Complete Text
			hudPanel.SetActive(false);
			
			Invoke("ShowMissionComplete",1	);
			
			
			HidingGunMethod();
			
			print("You Win");
			
			// The unlock depends on both the scene index and the chosen level. Example: finishing
			// level 3 in scene 2 saves "False" under "Level4Lock". Levels 8 and 13 save no unlock
			// here.
			if(Application.loadedLevel == 2)//for C1
		{
			if(selectedLevelNo ==1)
			PlayerPrefs.SetString("Level2Lock","False");
			else if(selectedLevelNo==2)
			PlayerPrefs.SetString("Level3Lock","False");	
			else if(selectedLevelNo==3)
			PlayerPrefs.SetString("Level4Lock","False");		
			else if(selectedLevelNo==4)
			PlayerPrefs.SetString("Level5Lock","False");	
			else if(selectedLevelNo==5)
			PlayerPrefs.SetString("Level6Lock","False");	
			
			
			
		}
	else if(Application.loadedLevel ==3)//for C2
		{
			if(selectedLevelNo ==6)
			PlayerPrefs.SetString("Level7Lock","False");
			else if(selectedLevelNo == 7)
			PlayerPrefs.SetString("Level8Lock","False");
			
		}	
	else if(Application.loadedLevel == 4)//for C3
		{
			if(selectedLevelNo ==9)
			PlayerPrefs.SetString("Level10Lock","False");
			else if(selectedLevelNo==10)
			PlayerPrefs.SetString("Level11Lock","False");
			else if(selectedLevelNo==11)
			PlayerPrefs.SetString("Level12Lock","False");
			else if(selectedLevelNo ==12)
			PlayerPrefs.SetString("Level13Lock","False");
			
			
		}	
			
			// Stops polling, so the win sequence runs only once. The failure test below still runs
			// in this same tick.
			CancelInvoke("StatusChecker");
		}
		
		// Replaces the FPS view with a spawned death-player object, plays two sounds and an ad,
		// and shows the failed panel after 5 s so the death can play out.
		if(isMissionFailed)
		{
			
			fpsMain.SetActive(false);
			Instantiate(myDeathPlayer);
			soundObj.PlayerBloodSplater();
			soundObj.PlayerDeath();
			ShowOptions option = new ShowOptions();
			option.resultCallback = result => { Debug.Log(result.ToString()); };
			Advertisement.Show (null, option);
			
			
			HidingGunMethod();
			
			hudPanel.SetActive(false);
			Invoke("ShowMissionFailed",5f);
			
			
			
			
			CancelInvoke("StatusChecker");
	
		}


	}
	void HidingGunMethod()
	{
		// Finds "Player" by name and disables its FPSInputController so input stops. It clears
		// Zooming on the gun before hiding it.
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled = false;
		m24Gun.GetComponent<Gun>().Zooming = false;
		m24Gun.SetActive(false);
	}
	void ShowMissionComplete()
	{
		missionCompletePanel.SetActive(true);
	}
	void ShowMissionFailed()
	{
		failedPanel.SetActive(true);
		
	}
}
