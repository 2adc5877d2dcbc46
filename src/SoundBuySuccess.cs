/*
 * Plays the purchase success clip, muted when the saved sound setting is "OFF".
 */
using UnityEngine;

public class SoundBuySuccess : MonoBehaviour {
	
	public AudioClip sound_buySuccess;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SoundSuccess()
	{
		audio.clip=sound_buySuccess;
		if(PlayerPrefEncryption.GetString(Define.SOUND).Equals("OFF"))
			audio.volume=0;
		else
			audio.volume=1;
		audio.Play();
	}
}
