/*
 * Plays one-shot sound clips through the AudioSource on the "LevelHandler" object, which Start
 * finds by name. Each public method plays one assigned clip, and PlayOneShot lets clips overlap.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour
{

	
	public AudioClip buttonSound;
	public AudioClip playerDieSound;
	public AudioClip enemyGetHitSound;
	public AudioClip enemyBreathSound;
	public AudioClip enemyDeathSound;
	public AudioClip personDeathVoice;
	
	GameObject myAudioListner;
	
	void Start ()
	{
		myAudioListner = GameObject.Find("LevelHandler");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void PlayButtonSound()
	{
		print("Sound called");
		myAudioListner.audio.PlayOneShot(buttonSound);
	}
	public void PlayEnemyDeathSound()
	{
	myAudioListner.audio.PlayOneShot(enemyDeathSound);
	}
	/// <summary>
	/// This plays enemyBreathSound. PlayerBloodSplater below plays playerDieSound.
	/// </summary>
	public void PlayEnemyFireSound()
	{
	myAudioListner.audio.PlayOneShot(enemyBreathSound);
	}
	public void PlayEnemyInjuredSound()
	{
	myAudioListner.audio.PlayOneShot(enemyGetHitSound);
	}
	public void PlayerBloodSplater()
	{
	myAudioListner.audio.PlayOneShot(playerDieSound);
	}
	public void PlayerDeath()
	{
	myAudioListner.audio.PlayOneShot(personDeathVoice);
	}
}
