/*
 * Controls the store panel: it switches between car and item choosing, opens the coin shop,
 * returns to the title, and shows the coin balance. The balance label is rewritten every frame
 * from PlayerPrefEncryption, so purchases made in ItemManager show up without an explicit refresh.
 */
using UnityEngine;

public class StoreManager : MonoBehaviour
{
	[SerializeField]
	private GameObject _storeScene;
	[SerializeField]
	private GameObject _titleScene;
	[SerializeField]
	private GameObject _chooseItem;
	[SerializeField]
	private GameObject _chooseCar;
	[SerializeField]
	private GameObject _Camera3D;
	[SerializeField]
	private GameObject _ShopScene;
	[SerializeField]
	private UILabel _CoinNumber;

	[SerializeField]
	private SoundButton _SoundButton;

	/// <summary>
	/// ItemManager's Play button sets this to Constants.CASE_STORE_SCENE to record where play was
	/// started from.
	/// </summary>
	public int clickBtnPlayFrom;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		_CoinNumber.text = PlayerPrefEncryption.GetInt (Constants.NUMBER_COINS).ToString ();
	}
	
	private void OnClickBtnBack ()
	{
		_SoundButton.SoundClickButton ();
		_storeScene.SetActive (false);
		_titleScene.SetActive (true);
		_Camera3D.SetActive (false);
	}
	
	private void OnClickBtnBuyCoins ()
	{
		_SoundButton.SoundClickButton ();
		// The 3D camera is turned off only when the car object under the store's center anchor is
		// active.
		if (GameObject.Find ("StorePreFab/AnchorCenter/Car")) {
			_Camera3D.SetActive (false);
		}
	
		_ShopScene.SetActive (true);
	}
	
	private void ClickBtnCar ()
	{
		_SoundButton.SoundClickButton ();
		_chooseCar.SetActive (true);
		_chooseItem.SetActive (false);
		// The 3D camera is on only while the car choice is shown.
		_Camera3D.SetActive (true);
	}

	private void ClickBtnItem(){
		_SoundButton.SoundClickButton ();
		_chooseCar.SetActive (false);
		_chooseItem.SetActive (true);
		_Camera3D.SetActive (false);
	}
	
}
