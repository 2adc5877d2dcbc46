/*
 * Runs the title panel and routes its buttons to the play, option, store, ranking and cup panels.
 * On first start it seeds the coin balance. Each frame it checks a saved flag, so a store request
 * made from the game-over screen opens the store once this level is running.
 */
using UnityEngine;

public class TitleManager : MonoBehaviour
{
	[SerializeField]
	private GameObject _TitleScene;
	[SerializeField]
	private GameObject _ChooseCarScene;
	[SerializeField]
	private GameObject _OptionScene;
	[SerializeField]
	private GameObject _ChooseItemScene;
	[SerializeField]
	private GameObject _StoreScene;
	[SerializeField]
	private GameObject _Camera3D;
	[SerializeField]
	private GameObject _RankingScene;
	[SerializeField]
	private GameObject _CupScene;
	[SerializeField]
	private SoundButton _SoundButton;
	// Use this for initialization
	void Start ()
	{
		// A first start, with no balance saved yet, begins with 20000 coins.
		if (PlayerPrefEncryption.GetString (Constants.NUMBER_COINS).Equals ("")) {
			// Saved as an int, so later empty-string checks on NUMBER_COINS no longer treat the
			// balance as unset.
			PlayerPrefEncryption.SetInt (Constants.NUMBER_COINS, 20000);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (PlayerPrefEncryption.GetString (Constants.BUTTON_CLICKED_IN_GAME).Equals (Constants.SET_TRUE)) {
			// The flag is cleared before the store opens so this branch does not fire again on the
			// next frame.
			PlayerPrefEncryption.SetString (Constants.BUTTON_CLICKED_IN_GAME, Constants.SET_FALSE);
			OnClickButtonStore ();
		}
	}
	
	/// <summary>
	/// Opens the store showing car choice with the 3D camera on. OnClickButtonStore instead opens
	/// it on item choice.
	/// </summary>
	private void OnClickButtonPlay ()
	{
		_SoundButton.SoundClickButton ();
		_TitleScene.SetActive (false);
		_ChooseCarScene.SetActive (true);
		_ChooseItemScene.SetActive (false);
		
		_StoreScene.SetActive (true);
		//3D car store
		_Camera3D.SetActive (true);
	}
	
	private void OnClickButtonOption ()
	{
		_SoundButton.SoundClickButton ();
		_TitleScene.SetActive (false);
		_OptionScene.SetActive (true);
	}
	
	/// <summary>
	/// Public, and also called from Update when the game-over screen has requested the store.
	/// </summary>
	public void OnClickButtonStore ()
	{
		_SoundButton.SoundClickButton ();
		_TitleScene.SetActive (false);
		_ChooseItemScene.SetActive (true);
		_ChooseCarScene.SetActive (false);
		_StoreScene.SetActive (true);
	}
	
	private void OnClickButtonRate ()
	{
		_SoundButton.SoundClickButton ();
		Application.OpenURL ("");
	}
	
	private void OnClickButtonMoreGame ()
	{
		_SoundButton.SoundClickButton ();

		Application.OpenURL ("");

	}
	
	private void OnClickButtonRanking ()
	{
		_SoundButton.SoundClickButton ();
		_TitleScene.SetActive (false);
		_RankingScene.SetActive (true);
	}

	private void OnClickButtonCup(){
		_SoundButton.SoundClickButton ();
		_TitleScene.SetActive (false);
		_CupScene.SetActive (true);
	}

}
