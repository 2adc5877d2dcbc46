/*
 * Handles the game-over panel's buttons: replay the current level, load level 0 for the menu or
 * the store, or repair the car and continue. Repair first spends a saved repair item. When none
 * are left, it opens a popup that shows the coin balance and can trade 2500 coins for a repair.
 * All counts are read and written through PlayerPrefEncryption, and CarControl performs the repair
 * itself.
 */
using UnityEngine;


public class GameOverManager : MonoBehaviour
{
	[SerializeField]
	private GameObject _GameOverScene;
	[SerializeField]
	private CarControl carControl;

	public UILabel _YourScore;
	public UILabel _BestScore;
	public UILabel _Coin;

	[SerializeField]
	private GameObject _PopUpPrepair;
	[SerializeField]
	private UILabel _LableTextCoin;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	private void ClickBtnReplay ()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
		// Reloads the currently loaded level by its name, so the run starts over.
		AutoFade.LoadLevel (Application.loadedLevelName, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
		_GameOverScene.SetActive (false);
	}

	private void ClickBtnMenu ()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
		AutoFade.LoadLevel (0, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
		_GameOverScene.SetActive (false);
	}

	private void ClickBtnStore ()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();

		AutoFade.LoadLevel (0, AutoFade.FADE_TIME, AutoFade.FADE_TIME, Color.black);
		// The flag is saved, so it outlives the level load. TitleManager's Update sees it set,
		// clears it and opens the store.
		PlayerPrefEncryption.SetString (Constants.BUTTON_CLICKED_IN_GAME, Constants.SET_TRUE);
	}

	private void ClickBtnRepair ()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();

		// The default applies when no count is stored. For example, a stored count of 2 becomes 1;
		// the panel then hides, the car is repaired and the label shows 1.
		if (PlayerPrefEncryption.GetInt (Constants.NUMBER_REPAIR_ITEM, Constants.INIT_NUMBER_ITEM) > 0) {
			PlayerPrefEncryption.SetInt (Constants.NUMBER_REPAIR_ITEM, PlayerPrefEncryption.GetInt (Constants.NUMBER_REPAIR_ITEM, Constants.INIT_NUMBER_ITEM) - 1);
			_GameOverScene.SetActive (false);
			carControl.Repair ();
			carControl.repairLable.text = PlayerPrefEncryption.GetInt (Constants.NUMBER_REPAIR_ITEM, Constants.INIT_NUMBER_ITEM).ToString ();
		} else {
			_PopUpPrepair.SetActive (true);
			//text coin
			_LableTextCoin.text = "you have " + PlayerPrefEncryption.GetString (Constants.NUMBER_COINS) + " coin[s]";
		}
	}

	private void ClickBtnClosePrePair ()
	{
		_PopUpPrepair.SetActive (false);
	}

	private void ClickBtnBuyPrePair ()
	{
		// Reads the balance with no default and compares it to 2500. On success it subtracts 2500
		// (3000 coins leaves 500) and repairs the car directly. With too few coins, the popup
		// simply closes.
		if (PlayerPrefEncryption.GetInt (Constants.NUMBER_COINS) >= 2500) {
			PlayerPrefEncryption.SetInt (Constants.NUMBER_COINS, PlayerPrefEncryption.GetInt (Constants.NUMBER_COINS, Constants.INIT_NUMBER_COIN) - 2500);
			_PopUpPrepair.SetActive (false);
			_GameOverScene.SetActive (false);
			carControl.Repair ();
			//display number of item on button
			carControl.repairLable.text = PlayerPrefEncryption.GetInt (Constants.NUMBER_REPAIR_ITEM, Constants.INIT_NUMBER_ITEM).ToString ();
		} else {
			_PopUpPrepair.SetActive (false);
		}
	}


}
