using UnityEngine;

public class SoundCoin : MonoBehaviour {
	public AudioClip sound_coin;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void SoundEatCoin()
	{
		audio.clip=sound_coin;
		if(PlayerPrefEncryption.GetString(Define.SOUND).Equals("OFF"))
			audio.volume=0;
		else
			audio.volume=1;
		audio.Play();
	}
}
