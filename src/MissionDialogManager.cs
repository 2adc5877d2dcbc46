/*
 * Handles the mission dialog's buttons. Play starts GameManager's countdown from this moment and
 * hides the dialog, while menu and store both fade to scene 0, store also setting the FROMPLAY
 * flag.
 */
using UnityEngine;

public class MissionDialogManager : MonoBehaviour {

	[SerializeField]
	private GameManager gm;

	private void OnPlayBtn(){
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
		gm.gameState = GameState.WAITING;
		gm.waitTime = Time.time;
		gameObject.SetActive(false);
	}

	private void ClickBtnMenu(){
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
		AutoFade.LoadLevel(0, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
	}
	
	private void ClickBtnStore(){
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
		AutoFade.LoadLevel(0, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
		PlayerPrefEncryption.SetString(Define.FROMPLAY, "true");
	}
}
