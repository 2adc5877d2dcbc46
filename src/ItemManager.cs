/*
 * Runs the item store: it shows how many gas, lamp and repair items the player owns and sells one
 * of each for 500 coins. Each purchase reads the coin balance and the item count from
 * PlayerPrefEncryption, taking an empty stored string as 0. It then writes both back as strings
 * and refreshes the label. When coins fall short, it opens the confirm popup instead. The Play
 * button hands over to the game-mode panel and tells StoreManager that play started from the
 * store.
 */
using UnityEngine;

public class ItemManager : MonoBehaviour
{
	/// <summary>
	/// Prices in coins. All three are 500.
	/// </summary>
	private const int priceGasItem = 500;
	private const int priceLampItem = 500;
	private const int priceRepairItem = 500;
	[SerializeField]
	private GameObject _storeScene;

	[SerializeField]
	private UILabel _NumberGasItem;
	[SerializeField]
	private UILabel _NumberLampItem;
	[SerializeField]
	private UILabel _NumberRepairItem;
	[SerializeField]
	private GameObject _PopUpConfirmManager;

	[SerializeField]
	private GameObject _GameMode;

	[SerializeField]
	private SoundButton _SoundButton;
	[SerializeField]
	private SoundBuySuccess _SoundSuccess;

	// Use this for initialization
	void Start ()
	{
		// An empty stored string means the item has never been bought, so the label shows
		// Constants.ZERO_ITEM instead of a blank.
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_GAS_ITEM).Equals (string.Empty)) {
			_NumberGasItem.text = Constants.ZERO_ITEM;
		} else {
			_NumberGasItem.text = PlayerPrefEncryption.GetString (Constants.NUMBER_GAS_ITEM);
		}
		
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_REPAIR_ITEM).Equals (string.Empty)) {
			_NumberRepairItem.text = Constants.ZERO_ITEM;
		} else {
			_NumberRepairItem.text = PlayerPrefEncryption.GetString (Constants.NUMBER_REPAIR_ITEM);
		}
		
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_LAMP_ITEM).Equals (string.Empty)) {
			_NumberLampItem.text = Constants.ZERO_ITEM;
		} else {
			_NumberLampItem.text = PlayerPrefEncryption.GetString (Constants.NUMBER_LAMP_ITEM);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Sets StoreManager.clickBtnPlayFrom so that any code reading it knows play began from the
	/// store panel.
	/// </summary>
	private void ClickBtnPlay ()
	{
		_SoundButton.SoundClickButton ();
		_storeScene.SetActive (false);
		_GameMode.SetActive (true);
		//call from storescene
		_storeScene.GetComponent<StoreManager> ().clickBtnPlayFrom = Constants.CASE_STORE_SCENE;
	}
	
	private void OnClickBtnBuyGas ()
	{
		_SoundButton.SoundClickButton ();
		int totalCoin;
		// Checks the string first so that a balance never saved is taken as 0 without calling
		// GetInt on it.
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_COINS).Equals (string.Empty)) {
			totalCoin = 0;
		} else {
			totalCoin = PlayerPrefEncryption.GetInt (Constants.NUMBER_COINS);
		}
		int totalGas;
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_GAS_ITEM).Equals (string.Empty)) {
			totalGas = 0;
		} else {
			totalGas = PlayerPrefEncryption.GetInt (Constants.NUMBER_GAS_ITEM);
		}
		
		// Example: 1200 coins and 2 gas become 700 coins and 3 gas. With 499 coins, nothing is
		// written and the popup opens.
		if (totalCoin >= priceGasItem) {
			_SoundSuccess.SoundSuccess ();
			totalCoin -= priceGasItem;
			totalGas++;
			// Both values are saved as strings, the same form the empty-string checks above read
			// back.
			PlayerPrefEncryption.SetString (Constants.NUMBER_GAS_ITEM, totalGas.ToString ());
			PlayerPrefEncryption.SetString (Constants.NUMBER_COINS, totalCoin.ToString ());
			
			_NumberGasItem.text = PlayerPrefEncryption.GetString (Constants.NUMBER_GAS_ITEM);
		} else {
			_PopUpConfirmManager.SetActive (true);
		}
	}
	
	private void OnClickBtnLamp ()
	{
		_SoundButton.SoundClickButton ();
		int totalCoin;
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_COINS).Equals (string.Empty)) {
			totalCoin = 0;
		} else {
			totalCoin = PlayerPrefEncryption.GetInt (Constants.NUMBER_COINS);
		}
		int totalLamp;
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_LAMP_ITEM).Equals (string.Empty)) {
			totalLamp = 0;
		} else {
			totalLamp = PlayerPrefEncryption.GetInt (Constants.NUMBER_LAMP_ITEM);
		}
		
		// Same flow as the gas purchase, for lamps: 500 coins become 0, and the lamp count rises
		// by one.
		if (totalCoin >= priceGasItem) {
			_SoundSuccess.SoundSuccess ();
			totalCoin -= priceLampItem;
			totalLamp++;
			PlayerPrefEncryption.SetString (Constants.NUMBER_LAMP_ITEM, totalLamp.ToString ());
			PlayerPrefEncryption.SetString (Constants.NUMBER_COINS, totalCoin.ToString ());
			
			_NumberLampItem.text = PlayerPrefEncryption.GetString (Constants.NUMBER_LAMP_ITEM);
		} else {
			_PopUpConfirmManager.SetActive (true);
		}
	}
	
	private void OnClickBtnBuyRepair ()
	{
		_SoundButton.SoundClickButton ();
		int totalCoin;
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_COINS).Equals (string.Empty)) {
			totalCoin = 0;
		} else {
			totalCoin = PlayerPrefEncryption.GetInt (Constants.NUMBER_COINS);
		}
		int totalRepair;
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_REPAIR_ITEM).Equals (string.Empty)) {
			totalRepair = 0;
		} else {
			totalRepair = PlayerPrefEncryption.GetInt (Constants.NUMBER_REPAIR_ITEM);
		}
		
		// Same flow again, for repair items. These are the same counts that GameOverManager spends
		// when repairing after a crash.
		if (totalCoin >= priceGasItem) {
			_SoundSuccess.SoundSuccess ();
			totalCoin -= priceRepairItem;
			totalRepair++;
			PlayerPrefEncryption.SetString (Constants.NUMBER_REPAIR_ITEM, totalRepair.ToString ());
			PlayerPrefEncryption.SetString (Constants.NUMBER_COINS, totalCoin.ToString ());
			// This label is rebuilt from GetInt rather than copied from the stored string.
			_NumberRepairItem.text = PlayerPrefEncryption.GetInt (Constants.NUMBER_REPAIR_ITEM).ToString ();
		} else {
			_PopUpConfirmManager.SetActive (true);
		}
		
	}
}
