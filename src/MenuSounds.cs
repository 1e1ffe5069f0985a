using UnityEngine;

/// <summary>
/// Sits on MenuHandler. The button sound plays through that object's AudioSource with PlayOneShot.
/// </summary>
public class MenuSounds : MonoBehaviour
{

	public AudioClip buttonSound;
	
	public void PlayButtonSound()
	{
		audio.PlayOneShot(buttonSound);
	}
}
