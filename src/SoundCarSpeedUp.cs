using UnityEngine;

public class SoundCarSpeedUp : MonoBehaviour {

	public AudioClip sound_speedup;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void SoundSpeedUp()
	{
		audio.clip=sound_speedup;
		if(PlayerPrefEncryption.GetString(Define.SOUND).Equals("OFF"))
			audio.volume=0;
		else
			audio.volume=1;
		audio.Play();
	}
	public void SoundOffSpeedUp()
	{
		audio.clip=sound_speedup;
		audio.Stop();
	}
}
