/*
 * Handles button clicks in the main menu. The same script sits on many buttons, and OnClick
 * chooses what to do by the clicked object's name. Start takes every panel, lock sprite and button
 * reference from the MenuHandler component on the "MenuHandler" object, so Start must run before
 * any click. Navigation buttons switch panels on and off, and the arrow buttons page the chapter
 * panel through shared static state. Level buttons save the chosen number under "SelectedLevel" in
 * PlayerPrefs and, one second later, load the scene that sits 1, 2 or 3 build indices after the
 * current scene.
 */
using UnityEngine;

public class MenuButtonClicks : MonoBehaviour
{

	/// <summary>
	/// The object found by name in Start. All other references come from its MenuHandler,
	/// MenuSounds and heyzObj components.
	/// </summary>
	GameObject menuFinder;
	
	GameObject MainMenuPanel;
	GameObject exitDialogPanel;
	GameObject chapterPanelBackGround;
	GameObject chapterPanel;
	GameObject briefingPanel;
	
	GameObject SoundOnButton;
	GameObject SoundOffButton;
	
	GameObject rightArrowButton;
	GameObject leftArrowButton;
	
	GameObject level2LockSp;
	GameObject level3LockSp;
	GameObject level4LockSp;
	GameObject level5LockSp;
	GameObject level6LockSp;
	GameObject level7LockSp;
	GameObject level8LockSp;
	
	GameObject level9LockSp;
	GameObject level10LockSp;
	GameObject level11LockSp;
	GameObject level12LockSp;
	GameObject level13LockSp;
	
	
	/// <summary>
	/// Static, so every instance of this script shares one value. Each level button sets it just
	/// before its delayed load, and the GameStart methods print it.
	/// </summary>
	static int selectedLevel ;
	
	GameObject LoadingSprite ;
	GameObject FeatureGraphicSp ;
	
	MenuSounds soundObj ;
	
	/// <summary>
	/// The chapter page index, 0 to 2, shared by the left and right arrow buttons, which each have
	/// their own instance. Nothing here resets it, so as a static it keeps its value for the rest
	/// of the run, including after scene loads.
	/// </summary>
	public static int rightArrowNo;
	GameObject Mode;
	GameObject jungle;
	GameObject Rocklevel;
	HeyzapAdding heyzObj;
	// Use this for initialization
	void Start () 
	{
		// GameObject.Find returns null when no active object has this name, and the next line
		// would then throw.
		menuFinder = GameObject.Find("MenuHandler");
		heyzObj = menuFinder.GetComponent<HeyzapAdding>();
		MainMenuPanel = menuFinder.GetComponent<MenuHandler>().MainMenuPanel;
		exitDialogPanel = menuFinder.GetComponent<MenuHandler>().ExitDialogPanel;
		
		chapterPanelBackGround = menuFinder.GetComponent<MenuHandler>().chapterPanelsBG;
		chapterPanel = menuFinder.GetComponent<MenuHandler>().chapterPanel;
		Mode = menuFinder.GetComponent<MenuHandler>().ModePanel;
		jungle = menuFinder.GetComponent<MenuHandler>().jungle;
		Rocklevel = menuFinder.GetComponent<MenuHandler>().rockLevel;
		
		LoadingSprite = menuFinder.GetComponent<MenuHandler>().loadingSprite;
		FeatureGraphicSp = menuFinder.GetComponent<MenuHandler>().featureGrpahics;
		
		level2LockSp = menuFinder.GetComponent<MenuHandler>().level2Lock;
		level3LockSp = menuFinder.GetComponent<MenuHandler>().level3Lock;
		level4LockSp = menuFinder.GetComponent<MenuHandler>().level4Lock;
		level5LockSp = menuFinder.GetComponent<MenuHandler>().level5Lock;
		level6LockSp = menuFinder.GetComponent<MenuHandler>().level6Lock;
		level7LockSp = menuFinder.GetComponent<MenuHandler>().level7Lock;
		level8LockSp = menuFinder.GetComponent<MenuHandler>().level8Lock;
		
		level10LockSp = menuFinder.GetComponent<MenuHandler>().level10Lock;
		level11LockSp = menuFinder.GetComponent<MenuHandler>().level11Lock;
		level12LockSp = menuFinder.GetComponent<MenuHandler>().level12Lock;
		level13LockSp = menuFinder.GetComponent<MenuHandler>().level13Lock;
		
		SoundOnButton = menuFinder.GetComponent<MenuHandler>().SoundOnBtn;
		SoundOffButton = menuFinder.GetComponent<MenuHandler>().SoundOffBtn;
		
		rightArrowButton = menuFinder.GetComponent<MenuHandler>().rightArrowBtn;
		leftArrowButton = menuFinder.GetComponent<MenuHandler>().leftArrowBtn;
		
		soundObj = menuFinder.GetComponent<MenuSounds>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	 /// <summary>
	 /// Every click plays the button sound first, then runs the branch that matches this object's
	 /// name. A name with no match does nothing more.
	 /// </summary>
	 void OnClick()//which allocated to btn obj as a script
	{
		
		soundObj.PlayButtonSound();
		
		//handle chapter click
		if(name == "jungle")
		{
			MainMenuPanel.SetActive(false);	
			chapterPanelBackGround.SetActive(true);
			chapterPanel.SetActive(true);
			Mode.SetActive(false);
			
		}
		
		
		//handle play click
		if(name== "btnPlay")
		{
		MainMenuPanel.SetActive(false);
		Mode.SetActive(true);
		}
		else if(name== "rock")
		{
		MainMenuPanel.SetActive(false);
		Rocklevel.SetActive(true);
		Mode.SetActive(false);
		}
		
		else if(name == "btnBack")
		{
			print(name);
			heyzObj.showads();
			Mode.SetActive(false);
			MainMenuPanel.SetActive(true);
			chapterPanel.SetActive(false);
			chapterPanelBackGround.SetActive(false);
			Rocklevel.SetActive(false);
		}
		
		//handle about click
		else if(name== "btnHelp")
		{
			MainMenuPanel.SetActive(false);
		}
		else if(name=="btnCross")
		{
			MainMenuPanel.SetActive(true);
		}
		
		//handle exit click
		else if(name== "btnExit")
		{
		heyzObj.showads();
		MainMenuPanel.SetActive(false);
		exitDialogPanel.SetActive(true);
		}
		
		
		//hanle scroll view on onClick
		else if(name=="btnRightArrow")
		{
			print(name);
			gameObject.animation.Play("animRightArrow");
			rightArrowNo ++;
			
			print(rightArrowNo);
			if(rightArrowNo==1)//for second page
			{
				leftArrowButton.SetActive(true);
				chapterPanel.animation.Play("anim_p1");
			}
			else if(rightArrowNo == 2)
			{
				chapterPanel.animation.Play("anim_p2");
				gameObject.SetActive(false);
				

				
			}
		}
		else if(name=="btnLeftArrow")
		{
			print(name);
			rightArrowNo--;
			gameObject.animation.Play("animRightArrow");
			
			if(rightArrowNo == 0)
			{
				gameObject.SetActive(false);
				chapterPanel.animation.Play("anim_leftp1");
			}
			else if(rightArrowNo == 1)
			{
				rightArrowButton.SetActive(true);
				chapterPanel.animation.Play("anim_leftp2");
			}
		}
		
		
		
		//handle sounds
		else if(name == "btnSoundOn")
		{
			PlayerPrefs.SetString("SoundValue","False");
			
			gameObject.SetActive(false);
			SoundOffButton.SetActive(true);
			AudioListener.volume = 0;
			
		}
		
		else if(name == "btnSoundOFF")
		{
			PlayerPrefs.SetString("SoundValue","True");
			gameObject.SetActive(false);
			SoundOnButton.SetActive(true);
			AudioListener.volume = 1;
		}
		else if(name == "btnRate")
		{
			
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.galmelix.universal.combat.shooter");
		}
		else if(name=="btnMore")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=GalmelixGames");			
		}
			//logic for exit dialog ;
		else if(name == "btnNo")
		{
			MainMenuPanel.SetActive(true);
			exitDialogPanel.SetActive(false);
		}
		else if(name == "btnYes")
		{
		 // Application.Quit has no effect in the Unity Editor.
		 Application.Quit();
		}
		
		
		
		else if(name=="1")
		{
			LoadingSprite.SetActive(true);
			
			selectedLevel = int.Parse(name);
			
			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			// The one-second delay lets the loading sprite show before the scene load starts.
			Invoke("GameStart",1f);
		}
		else if(name=="9")
		{
			// Level 9 also skips the lock test and loads the scene three indices ahead, like
			// levels 10 to 13.
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			
			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStarterLevel3",1f);
		}
		
		else if(name=="10")
		{
			// The level is locked while its lock sprite is active in the hierarchy. A click on a
			// locked level only prints a message.
			if(!level10LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			
			
			
			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStarterLevel3",1f);
			}
			else
			{
				print("level 10 is locked");
			}
		}
		else if(name=="11")
		{
			if(!level11LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			
			

			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStarterLevel3",1f);
			}
			else
			{
				print("level 11 is locked");
			}
		}
		
		else if(name=="12")
		{
			if(!level12LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			

			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStarterLevel3",1f);
			}
			else
			{
				print("level 12 is locked");
			}
		}
		else if(name=="13")
		{
			if(!level13LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			

			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStarterLevel3",1f);
			}
			else
			{
				print("level 13 is locked");
			}
		}
		
		
		else if(name=="2")
		{
			// Levels 2 to 5 load the scene one index ahead, the same scene as level 1.
			if(!level2LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			

			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStart",1f);
			}
			else
			{
				print("level 2 is locked");
			}
		}
		else if(name=="3")
		{
		    if(!level3LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			
			
			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStart",1f);
			}
			else
			{
				print("level 3 is locked");
			}
		}
		else if(name=="4")
		{
			if(!level4LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			
			
			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStart",1f);
			}
			else
			{
			print("level 4 is locked");
			}
		}
		else if(name=="5")
		{
			if(!level5LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			
			
			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStart",1f);
			}
			else
			{
				print("level 5 is locked");
			}
		}
		else if(name=="6")
		{
			// Levels 6 to 8 load the scene two indices ahead.
			if(!level6LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			

			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStarterLevel2",1f);
			}
			else
			{
				print(name+"is locked");
			}
		}
		else if(name=="7")
		{
			if(!level7LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			

			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStarterLevel2",1f);
			}
			else
			{
				print(name+"is locked");
			}
		}
		else if(name=="8")
		{
			if(!level8LockSp.activeInHierarchy)
			{
			LoadingSprite.SetActive(true);
			selectedLevel = int.Parse(name);
			
			PlayerPrefs.SetInt("SelectedLevel",selectedLevel)  ;
			Invoke("GameStarterLevel2",1f);
			}
			else
			{
				print(name+"is locked");
			}
		}
	
		
		
	}
	/// <summary>
	/// Each of these loads the scene a fixed number of build indices after the current one.
	/// </summary>
	void LoadingLevel1()
	{
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void LoadingLevelTwo()
	{
		Application.LoadLevel(Application.loadedLevel+2);
	}
	void LoadingLevelThree()
	{
		Application.LoadLevel(Application.loadedLevel+3);
	}
	
	void LoadingLevelFour()
	{
		Application.LoadLevel(Application.loadedLevel+4);
	}
	
	
	/// <summary>
	/// The offsets 1, 2 and 3 in these methods set which chapter scene each level uses. ScoreScript
	/// ties scene indices 2, 3 and 4 to these level groups, so the build order of the chapter
	/// scenes must match.
	/// </summary>
	void GameStart()
	{
		print("Selected level is"+selectedLevel);
		Application.LoadLevel(Application.loadedLevel+1);
	}
	void GameStarterLevel2()
	{
		print("Selected level is"+selectedLevel);
		Application.LoadLevel(Application.loadedLevel+2);
	}
	void GameStarterLevel3()
	{
		print("Selected level is"+selectedLevel);
		Application.LoadLevel(Application.loadedLevel+3);
	}
	
}
