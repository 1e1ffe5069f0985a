/*
 * Plays a timed menu intro: from 4 s and then every 6 s a black sprite is shown, and from 5 s and
 * then every 6 s the next stage of a dragon and warrior sequence runs. Both repeats are cancelled
 * along the way.
 */
using UnityEngine;

public class DragonChanger : MonoBehaviour
{

	public GameObject menuDragon1;
	public GameObject menuDragon2 ;
	public GameObject menuDragon3;
	
	public GameObject warror1;
	public GameObject warrior2;
	
	public GameObject blackSp;
	
	int changeIndex ;
	
	// Use this for initialization
	void Start ()
	{
		changeIndex = 0;
		InvokeRepeating("DragonChangerMethod",5,6);
		InvokeRepeating("ShowBlackSprite",4,6);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void DragonChangerMethod()
	{
		changeIndex ++;
		// Counts up from 0 on each call, so stage 1 runs after 5 s, stage 2 after 11 s and stage 3
		// after 17 s.
		changeIndex %=4;// till 0,1,2,3
		
		print(changeIndex);
		
		if(changeIndex == 1)
		{
			Destroy(menuDragon1);
			menuDragon2.SetActive(true);
		}
		else if(changeIndex == 2)
		{
			Destroy(menuDragon2);
			warror1.SetActive(true);
			warrior2.SetActive(true);
			// Stops the black sprite from being shown again once the warriors appear.
			CancelInvoke("ShowBlackSprite");
			menuDragon3.SetActive(true);
		}
		else if(changeIndex == 3)
		{
			menuDragon3.SetActive(true);
			// Stops this repeating call, so stage 3 is the last stage that runs.
			CancelInvoke("DragonChangerMethod");
		}
		else if(changeIndex == 4)
		{
		}
		
		
		
	}
	
	void ShowBlackSprite()
	{
		blackSp.SetActive(true);
	}
}
