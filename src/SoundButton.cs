using UnityEngine;

public class SoundButton : MonoBehaviour {
	public AudioClip sound_button;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void SoundClickButton()
	{
		audio.clip=sound_button;
		if(PlayerPrefEncryption.GetString(Define.SOUND).Equals("OFF"))
			audio.volume=0;
		else
			audio.volume=1;
		audio.Play();
	}
}
