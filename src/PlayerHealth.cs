/*
 * Keeps the player's health between 1 and 0. Other code calls DecreasePlayerHealth with a damage
 * amount. While health stays above 0, each hit shows the hit image, updates the health bar and
 * sometimes plays a sound. The first hit that drops health to 0 or below plays the death animation
 * and sets ScoreScript.isMissionFailed, which ScoreScript's polling then acts on.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour 
{
	
	GameObject levelhandlerObj;
	GameObject PlayerHitImage;
	
	public GameObject[] firstAidBox;
	bool isFirstAidAchieved ;
	
	public GameObject healthBar;
	public float healthValue ;//range from 0 to 1 show in print

	bool isGameOver;
	ScoreScript scoreObj;
	SoundHandler soundObj;
	
	// Use this for initialization
	void Start () 
	{
		healthValue = 1;
		isFirstAidAchieved = false;
		isGameOver = false;
		
		levelhandlerObj = GameObject.Find("LevelHandler");
		scoreObj = levelhandlerObj.GetComponent<ScoreScript>();
		soundObj = levelhandlerObj.GetComponent<SoundHandler>();
		PlayerHitImage = levelhandlerObj.GetComponent<LevelHandler>().playerHitImage;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void DecreasePlayerHealth(float v)
	{
		healthValue -= v;
		if(healthValue>0)
		{
		// The integer Random.Range excludes its upper bound, so this gives 1 to 4, and the sound
		// plays on about one hit in four.
		int rndno= Random.Range(1,5);
		if(rndno==4)
			soundObj.PlayEnemyFireSound();
		
		PlayerHitImage.SetActive(true);
		healthBar.GetComponent<UISprite>().fillAmount = healthValue ;	
		}
		else if(healthValue <= 0 && !isGameOver && ! scoreObj.isMissionCompleted)
		{
			print("player health end");
			animation.Play("anim_playerDeathj");
			isGameOver = true;
			scoreObj.isMissionFailed = true;
				
		}

	
	}
}
