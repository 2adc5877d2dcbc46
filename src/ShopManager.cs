/*
 * Handles shop screen buttons, each of which plays the click sound on the object named
 * "SoundButton". Back turns the 3D camera back on when the store car exists and hides the shop.
 * The six buy-coin handlers only play the sound.
 */
using UnityEngine;

public class ShopManager : MonoBehaviour {
	[SerializeField] private GameObject _ShopPrefab;
	[SerializeField] private GameObject _Camera3D;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	// On Clicked Back Button ----------
	void OnClickBtnBack() {
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
		// The path lookup finds the car only under an active StorePreFab hierarchy. If it returns
		// null, the camera stays as it is.
		if(GameObject.Find("StorePreFab/AnchorCenter/Car")){
			_Camera3D.SetActive(true);
		}
		_ShopPrefab.SetActive(false);
	}

	// Clicked Buy Coin Button
	
	void OnClickBtnBuyCoin1() {
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
	}

	void OnClickBtnBuyCoin2() {
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
	}

	void OnClickBtnBuyCoin3() {
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
	}

	void OnClickBtnBuyCoin4() {
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
	}

	void OnClickBtnBuyCoin5() {
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
	}
	
	void OnClickBtnBuyCoin6() {
		GameObject.Find("SoundButton").GetComponent<SoundButton>().SoundClickButton();
	}

}
