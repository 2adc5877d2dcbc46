/*
 * Handles a confirmation popup. Yes opens the shop scene, and No turns the 3D camera back on when
 * an object named "Car" exists. Both close the popup.
 */
using UnityEngine;

public class PopUpConFirmManager : MonoBehaviour {

	[SerializeField] private GameObject _PopUpConfirm;
	[SerializeField] private GameObject _ShopScene;
	[SerializeField] private GameObject _StoreScene;
	[SerializeField] private GameObject _Camera3D;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnClickBtnNo(){
		if(GameObject.Find("Car")){
			_Camera3D.SetActive(true);
		}
		_PopUpConfirm.SetActive(false);
	}
	void OnClickBtnYes(){
		_ShopScene.SetActive(true);
		_PopUpConfirm.SetActive(false);
	}
}
