/*
 * Handles the game mode panel. Back returns to the car screen or the item screen depending on
 * StoreManager.clickBtnPlayFrom. Each mode button saves its mode name in encrypted prefs, shows
 * the loading panel and loads scene 1.
 */
using UnityEngine;

public class GameModeManager : MonoBehaviour {
	[SerializeField] private GameObject _StoreScene;
	[SerializeField] private GameObject Camera3D;
	[SerializeField] private GameObject _CarScene;
	[SerializeField] private GameObject _ItemScene;
	[SerializeField] private GameObject _Loading;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnClickBtnBack()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton>().SoundClickButton ();
		// man hinh Store
		if (_StoreScene.GetComponent<StoreManager> ().clickBtnPlayFrom == 0) 
		{
			// A flag of 0 means Play came from the car screen, so the 3D camera and the car view
			// come back.
			Camera3D.SetActive (true);
			_StoreScene.SetActive(true);
			//set true để khi click nút back k bi mat car
			_CarScene.SetActive (true);
			_ItemScene.SetActive (false);
			this.gameObject.SetActive(false);
		}
		if (_StoreScene.GetComponent<StoreManager> ().clickBtnPlayFrom == Constants.CASE_STORE_SCENE) 
		{
			// Coming from the item screen, the car view stays hidden and the flag is reset to 0
			// for the next visit.
			Camera3D.SetActive (false);
				_StoreScene.SetActive(true);
				_CarScene.SetActive (false);
				_ItemScene.SetActive (true);
				//btn back clicked 
				_StoreScene.GetComponent<StoreManager> ().clickBtnPlayFrom = 0;
				this.gameObject.SetActive(false);
		}
	}

	private void OnClickModeClassic()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton>().SoundClickButton ();
		// The mode string is saved before the scene load, so it is already in storage when scene 1
		// starts.
		PlayerPrefEncryption.SetString (Define.MODEGAME,"classic");
		this.gameObject.SetActive (false);
		_Loading.SetActive (true);
		Application.LoadLevel (1);
	}

	private void OnClickModeMission()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton>().SoundClickButton ();
		PlayerPrefEncryption.SetString (Define.MODEGAME,"mission");
		this.gameObject.SetActive (false);
		_Loading.SetActive (true);
		Application.LoadLevel (1);
	}
}
