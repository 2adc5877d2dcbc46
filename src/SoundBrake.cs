using UnityEngine;

public class SoundBrake : MonoBehaviour {
	public AudioClip sound_brake;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void SoundCarBrake()
	{
		audio.clip=sound_brake;
		if(PlayerPrefEncryption.GetString(Define.SOUND).Equals("OFF"))
			audio.volume=0;
		else
			audio.volume=1;
		audio.Play();
	}
}
