using UnityEngine;
using Heyzap;

public class HeyzapAdding : MonoBehaviour
{

	public void showads()
	{
		HZInterstitialAd.Show();
	}
}
