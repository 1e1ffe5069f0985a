/*
 * On Start, reads the level number saved under "SelectedLevel" (default 1) and enables the one
 * level component on this GameObject that matches it.
 */
using UnityEngine;

public class ScriptEnabler : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		int levNum = PlayerPrefs.GetInt("SelectedLevel",1);
		EnableDesiredScript(levNum);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	
	/// <summary>
	/// Two separate chains cover levels 1 to 8 and 9 to 13. Example: 10 skips the first chain and
	/// enables Level10. A number outside 1 to 13 enables nothing. GetComponent returns null if the
	/// matching component is missing, and setting enabled on null then throws.
	/// </summary>
	void EnableDesiredScript(int levlNum)
	{
		
	
		    if(levlNum == 1)//chapter 1 values
			{
			GetComponent<Levl1>().enabled = true;
				
			}
			else if(levlNum == 2)
			{
				GetComponent<levl2>().enabled = true;
				
			}
			else if(levlNum == 3)
			{
				GetComponent<Levl3>().enabled = true;
				
			}
			else if(levlNum == 4)
			{
				GetComponent<Levl4>().enabled = true;
				
			}
			else if(levlNum == 5)
			{
				GetComponent<Levl5>().enabled = true;
				
			}
			else if(levlNum == 6)
			{
				GetComponent<Levl6>().enabled = true;
				
			}
			else if(levlNum == 7)
			{
				GetComponent<Levl7>().enabled = true;
				
			}
			else if(levlNum == 8)
			{
				GetComponent<Levl8>().enabled = true;
				
			}
		
		if(levlNum == 9)//chapter 3 values
			{
			GetComponent<Level9>().enabled = true;
				
			}
			else if(levlNum == 10)
			{
				GetComponent<Level10>().enabled = true;
				
			}
			else if(levlNum == 11)
			{
				GetComponent<Level11>().enabled = true;
				
			}
			else if(levlNum == 12)
			{
				GetComponent<Level12>().enabled = true;
				
			}
			else if(levlNum == 13)
			{
				GetComponent<Level13>().enabled = true;
				
			}
		
	}
}
