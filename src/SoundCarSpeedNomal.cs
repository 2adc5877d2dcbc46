using UnityEngine;

public class SoundCarSpeedNomal : MonoBehaviour {

	public AudioClip sound_speedNomal;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SoundSpeedNomal()
	{
		audio.clip=sound_speedNomal;
		if(PlayerPrefEncryption.GetString(Define.SOUND).Equals("OFF"))
			audio.volume=0;
		else
			audio.volume=1;
		audio.Play();
	}
	public void SoundOffSpeedNomal()
	{
		audio.clip=sound_speedNomal;
		audio.Stop();
	}
}
