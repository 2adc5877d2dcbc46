using UnityEngine;

public class SoundCrash : MonoBehaviour {

	public AudioClip sound_crash;
	// Use this for initialization
	void Start () {
	}
	

	public void SoundCarCrash()
	{
		audio.clip=sound_crash;
		if(PlayerPrefEncryption.GetString(Define.SOUND).Equals("OFF"))
			audio.volume=0;
		else
			audio.volume=1;
		audio.Play();
	}

	// Update is called once per frame
	void Update () {
	}
}
