/*
 * Drives the options panel: toggles sound and music on and off, resets both to on, and returns to
 * the title panel. Each toggle reads the current state from whether a named object is active in
 * the scene. It then saves the new state through PlayerPrefEncryption and swaps the paired
 * background and On/Off text objects.
 */
using UnityEngine;


public class OptionManager : MonoBehaviour
{
	[SerializeField]
	private GameObject _TitleScene;
	[SerializeField]
	private GameObject _OptionScene;
	[SerializeField]
	private GameObject _BgSound1;
	[SerializeField]
	private GameObject _BgSound2;
	[SerializeField]
	private GameObject _BgMusic1;
	[SerializeField]
	private GameObject _BgMusic2;
	[SerializeField]
	private GameObject _TextSoundOn;
	[SerializeField]
	private GameObject _TextSoundOff;
	[SerializeField]
	private GameObject _TextMusicOn;
	[SerializeField]
	private GameObject _TextMusicOff;	
	[SerializeField]
	private SoundButton _SoundButton;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	private void OnClickBtnBack ()
	{
		_SoundButton.SoundClickButton ();
		_OptionScene.SetActive (false);
		_TitleScene.SetActive (true);
	}
	
	private void OnClickBtnSound ()
	{
		_SoundButton.SoundClickButton ();
		
		// GameObject.Find returns only active objects. Finding BackgroundSound1 is therefore read
		// as sound being on, and the click switches it off.
		if (GameObject.Find ("BackgroundSound1")) {
			PlayerPrefEncryption.SetString (Constants.SOUND_MANAGER, Constants.OFF);
			_BgSound1.SetActive (false);
			_TextSoundOn.SetActive (false);
			_TextSoundOff.SetActive (true);
			_BgSound2.SetActive (true);

		} else {
			PlayerPrefEncryption.SetString (Constants.SOUND_MANAGER, Constants.SET_ON);
			_BgSound1.SetActive (true);
			_TextSoundOn.SetActive (true);
			_TextSoundOff.SetActive (false);
			_BgSound2.SetActive (false);

		}
	}
	
	private void OnClickBtnMusic ()
	{
		_SoundButton.SoundClickButton ();
		
		// Same check for music, based on an active object named BackgroundMusic1.
		if (GameObject.Find ("BackgroundMusic1")) {
			PlayerPrefEncryption.SetString (Constants.MUSIC_MANAGER, Constants.OFF);
			_BgMusic1.SetActive (false);
			_TextMusicOn.SetActive (false);
			_TextMusicOff.SetActive (true);
			_BgMusic2.SetActive (true);
		} else {
			PlayerPrefEncryption.SetString (Constants.MUSIC_MANAGER, Constants.SET_ON);
			_BgMusic1.SetActive (true);
			_TextMusicOn.SetActive (true);
			_TextMusicOff.SetActive (false);
			_BgMusic2.SetActive (false);
		}
	}

	/// <summary>
	/// Saves both settings as on before updating the visuals, whatever their current state.
	/// </summary>
	private void OnClickBtnDefault(){
		PlayerPrefEncryption.SetString (Constants.MUSIC_MANAGER, Constants.SET_ON);
		PlayerPrefEncryption.SetString (Constants.SOUND_MANAGER, Constants.SET_ON);

		_SoundButton.SoundClickButton ();
		_BgSound1.SetActive (true);
		_BgSound2.SetActive (false);
		_TextSoundOn.SetActive (true);
		_TextSoundOff.SetActive (false);
		
		
		_BgMusic1.SetActive(true);
		_BgMusic2.SetActive (false);
		_TextMusicOn.SetActive (true);
		_TextMusicOff.SetActive (false);
	}
}
