/*
 * Handles in-game buttons for pausing, switching cameras and spending gas and lamp items whose
 * counts are kept through PlayerPrefEncryption. Start caches the CarControl on the object named
 * "Player", which the item handlers then change, so those handlers need Start to have run first.
 * When an item is not available, the handler sets timeScale to 0 and opens the buy dialog, telling
 * it which item to sell.
 */
using UnityEngine;

public class GamePlay2DManager : MonoBehaviour {

	[SerializeField] private GameObject _PauseScene;
	[SerializeField] private GameObject[] _Cam;
	[SerializeField] private BuyItemManager buyItemDialog;
	public bool isUseGas, isUseLamp;
	private CarControl player;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player").GetComponent<CarControl>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClickPauseBtn () {
		_PauseScene.SetActive(true);
		GameObject.Find("SoundCarSpeedNomal").GetComponent<SoundCarSpeedNomal>().SoundOffSpeedNomal();
		GameObject.Find("SoundCarSpeedUp").GetComponent<SoundCarSpeedUp>().SoundOffSpeedUp();
		Time.timeScale=0;
	}

	/// <summary>
	/// Turns every camera off and untags it, then turns on the one after the active camera,
	/// wrapping from the last camera to the first. With three cameras and camera 2 active,
	/// numberCam becomes 0; with none active it stays 0.
	/// </summary>
	void OnClickChangeCamBtn(){
		int numberCam=0;
		for(int i=0; i<_Cam.Length; i++){
			Debug.Log("i "+i);
			if(_Cam[i].activeSelf ){
				if (i<_Cam.Length-1){
					Debug.Log(" activeSelf i "+i);
					numberCam = i+1;
				}
				else{
					numberCam = 0;
				}
			}
			_Cam[i].SetActive(false);
			_Cam[i].tag = "Untagged";
		}
		Debug.Log(numberCam);
		_Cam[numberCam].SetActive(true);
		_Cam[numberCam].tag = "MainCamera";
	}
	void OnClickGasBtn(){
		if(PlayerPrefEncryption.GetInt(Define.GAS_ITEM,0)>0){
			isUseGas = true;
			// The count is read again after being lowered, so the label shows the saved value.
			PlayerPrefEncryption.SetInt(Define.GAS_ITEM, PlayerPrefEncryption.GetInt(Define.GAS_ITEM, 0)-1);
			player.isUseSpeedItem = true;
			player.gasLable.text = PlayerPrefEncryption.GetInt(Define.GAS_ITEM, 0).ToString();
			StartCoroutine(player.WaitEndSpeedUpEffect());
		}
		else{
			Time.timeScale=0;
			buyItemDialog.gameObject.SetActive(true);
			buyItemDialog.item = "gas";
		}
	}
	void OnClickLampBtn(){
		// With lamps left but no fog showing, neither branch runs and nothing happens; only a
		// count of exactly 0 opens the dialog.
		if(PlayerPrefEncryption.GetInt(Define.LAMP_ITEM,0)>0 && player.fogEffect.activeInHierarchy){
			isUseLamp = true;
			PlayerPrefEncryption.SetInt(Define.LAMP_ITEM, PlayerPrefEncryption.GetInt(Define.LAMP_ITEM, 0)-1);
			player.fogEffect.SetActive(false);
			player.lampLable.text = PlayerPrefEncryption.GetInt(Define.LAMP_ITEM, 0).ToString();
		}
		else if(PlayerPrefEncryption.GetInt(Define.LAMP_ITEM,0)==0){
			Time.timeScale=0;
			buyItemDialog.gameObject.SetActive(true);
			buyItemDialog.item = "lamp";
		}
	}
}
