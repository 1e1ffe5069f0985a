/*
 * On Start, shows the mission objective and spawns one yellow dragon and one yellow attacking
 * dragon at two randomly chosen objects tagged "GenPos".
 */
using UnityEngine;

public class levl2 : MonoBehaviour 
{

	public GameObject yellowDragon;
	public GameObject yellowAttackingDragon;
	GameObject[] allGenPos;//alll positions
	public GameObject missionObjective;

	// Use this for initialization
	void Start () 
	{
		missionObjective.SetActive(true);
		allGenPos = GameObject.FindGameObjectsWithTag("GenPos");
		int rndno = Random.Range(0,allGenPos.Length);
		int secRndNo = Random.Range(0,allGenPos.Length);
		// On a clash the second index moves to the next position and wraps around. Example: with 4
		// positions and both indices 3, it becomes 4 % 4 = 0. With a single position, both dragons
		// spawn there.
		if(secRndNo == rndno)
		{
			secRndNo++;
			secRndNo = secRndNo%allGenPos.Length;
		}
		
		Instantiate(yellowDragon,allGenPos[rndno].transform.position,Quaternion.identity);
		Instantiate(yellowAttackingDragon,allGenPos[secRndNo].transform.position,Quaternion.identity);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
