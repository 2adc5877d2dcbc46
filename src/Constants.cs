/// <summary>
/// Names the game's scripts use for saved settings and their plain values. The keys are Define's,
/// since they name the same saved values.
/// </summary>
public class Constants
{
	public const string NUMBER_COINS = Define.COIN;
	public const string NUMBER_GAS_ITEM = Define.GAS_ITEM;
	public const string NUMBER_REPAIR_ITEM = Define.REPAIR_ITEM;
	public const string NUMBER_LAMP_ITEM = Define.LAMP_ITEM;
	public const string SOUND_MANAGER = Define.SOUND;
	public const string MUSIC_MANAGER = Define.MUSIC;
	/// <summary>
	/// The top-ten table that GameManager saves.
	/// </summary>
	public const string RANK = Define.HIGH_SCORE;
	/// <summary>
	/// Set to SET_TRUE by a Store button in the game level, so the menu opens the item store.
	/// </summary>
	public const string BUTTON_CLICKED_IN_GAME = Define.FROMPLAY;

	public const string SET_TRUE = "true";
	public const string SET_FALSE = "false";
	public const string OFF = "OFF";
	public const string SET_ON = "ON";
	public const string ZERO_ITEM = "0";
	public const int INIT_NUMBER_ITEM = 0;
	public const int INIT_NUMBER_COIN = 0;
	/// <summary>
	/// StoreManager.clickBtnPlayFrom when play was chosen in the item store.
	/// </summary>
	public const int CASE_STORE_SCENE = 1;
	public const float TIME_PLAY = 1;
}
