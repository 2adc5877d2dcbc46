/*
 * Handles the pause panel: resume, restart, return to the menu, or toggle sound. Each of the three
 * exits hides the panel and sets Time.timeScale to Constants.TIME_PLAY. The sound toggle saves its
 * state through PlayerPrefEncryption under the same key the options panel uses.
 */
using UnityEngine;

public class PauseManager : MonoBehaviour
{
	
	[SerializeField]
	private GameObject _PausePrefab;

	//SoundManager.
	[SerializeField]
	private GameObject _SoundOnBG;
	[SerializeField]
	private GameObject _SoundOnLable;
	[SerializeField]
	private GameObject _SoundOffBG;
	[SerializeField]
	private GameObject _SoundOffLable;

	
	// Use this for initialization
	void Start ()
	{
	}

	
	// Update is called once per frame
	void Update ()
	{
		
	}

	private void ClickBtnResume ()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
		// Calls the SoundOffSpeedNomal method on the object named SoundCarSpeedNomal before play
		// resumes; restart makes the same call.
		GameObject.Find ("SoundCarSpeedNomal").GetComponent<SoundCarSpeedNomal> ().SoundOffSpeedNomal ();
		_PausePrefab.SetActive (false);

		Time.timeScale = Constants.TIME_PLAY;
	}
	
	private void ClickBtnRestart ()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
		_PausePrefab.SetActive (false);
		// The time scale is reset before a level load too, because Time.timeScale carries over
		// across scene loads.
		Time.timeScale = Constants.TIME_PLAY;
		
		GameObject.Find ("SoundCarSpeedNomal").GetComponent<SoundCarSpeedNomal> ().SoundOffSpeedNomal ();
		AutoFade.LoadLevel (Application.loadedLevelName, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
	}
	
	private void ClickBtnMenu ()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
		_PausePrefab.SetActive (false);
		Time.timeScale = Constants.TIME_PLAY;
		AutoFade.LoadLevel (0, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
	}

	private void ClickBtnSound ()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
		// Reads the current state from whether an active object named BgSoundOn exists, since
		// GameObject.Find skips inactive objects.
		if (GameObject.Find ("BgSoundOn")) {
			PlayerPrefEncryption.SetString (Constants.SOUND_MANAGER, Constants.OFF);
			_SoundOnBG.SetActive (false);
			_SoundOffBG.SetActive (true);
			
			_SoundOffLable.SetActive (true);
			_SoundOnLable.SetActive (false);
		} else {
			PlayerPrefEncryption.SetString (Constants.SOUND_MANAGER, Constants.SET_ON);
			_SoundOnBG.SetActive (true);
			_SoundOffBG.SetActive (false);
			
			_SoundOffLable.SetActive (false);
			_SoundOnLable.SetActive (true);
		}
	}
}
