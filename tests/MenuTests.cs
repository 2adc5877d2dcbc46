/*
 * Drives the menu scene through the harness command runner and checks what each screen shows, what
 * each click saves, and how coins and sound respond. Each test starts from a fresh start with its
 * own saves file, so state such as the 20000-coin balance and unbought cars is the default in
 * every test. Clicks are sent by object and handler name, and results are read back by finding
 * objects, reading labels, and reading encrypted saves. Some tests call Levels.Start again to
 * check that saved values survive a restart.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void Title_buttons_open_their_screens()
	{
		// Play opens the store on the car tab, which brings up the 3D camera and hides the item
		// tab.
		Do("click Title OnClickButtonPlay");
		Assert.True(Shown("StorePreFab/AnchorCenter/Car"));
		Assert.False(Shown("StorePreFab/AnchorCenter/Item"));
		Assert.True(Shown("Camera3D"));
		Assert.False(Shown("Title"));

		Do("click StorePreFab OnClickBtnBack", "click Title OnClickButtonOption");
		Assert.True(Shown("Option"));
		Do("click Option OnClickBtnBack", "click Title OnClickButtonStore");
		Assert.True(Shown("StorePreFab/AnchorCenter/Item"));
		Assert.False(Shown("StorePreFab/AnchorCenter/Car"));
		Do("click StorePreFab OnClickBtnBack", "click Title OnClickButtonRanking");
		Assert.True(Shown("Ranking"));
		Do("click Ranking OnClickBtnBack", "click Title OnClickButtonCup");
		Assert.True(Shown("Cup"));
		Do("click Cup OnClickBtnBack");
		Assert.True(Shown("Title"));
		// Do returns whatever the commands write to its StringWriter, so an empty string means
		// neither Rate nor MoreGame wrote any output.
		Assert.Equal("", Do("click Title OnClickButtonRate", "click Title OnClickButtonMoreGame"));
	}

	[Fact]
	public void A_store_click_in_the_game_opens_the_item_store_once()
	{
		// Setting this flag before the menu's next update makes the menu open the item store by
		// itself. The test expects the menu to then write FROMPLAY as "false" and to return to the
		// title on back.
		PlayerPrefEncryption.SetString(Constants.BUTTON_CLICKED_IN_GAME, Constants.SET_TRUE);
		Do("wait 0.1");
		Assert.True(Shown("StorePreFab/AnchorCenter/Item"));
		Assert.Equal("false", PlayerPrefEncryption.GetString(Define.FROMPLAY));
		Do("click StorePreFab OnClickBtnBack", "wait 0.1");
		Assert.True(Shown("Title"));
	}

	[Fact]
	public void Options_save_sound_and_music_and_sound_off_mutes_effects()
	{
		Do("click Title OnClickButtonOption", "click Option OnClickBtnSound", "click Option OnClickBtnMusic");
		Assert.Equal("OFF", PlayerPrefEncryption.GetString(Define.SOUND));
		Assert.Equal("OFF", PlayerPrefEncryption.GetString(Define.MUSIC));
		Assert.True(Shown("TextSoundOff") && Shown("BackgroundSound2") && Shown("TextMusicOff"));
		Assert.False(Shown("TextSoundOn") || Shown("BackgroundSound1"));

		Do("click Option OnClickBtnBack", "click Title OnClickButtonStore", "click Item OnClickBtnBuyGas");
		// With sound off, both effect sources are expected to be silent, even though the Buy Gas
		// click plays a success sound.
		Assert.Equal(0, Script<AudioSource>("SoundButton").volume);
		Assert.Equal(0, Script<AudioSource>("SoundBuySuccess").volume);

		Do("click StorePreFab OnClickBtnBack", "click Title OnClickButtonOption", "click Option OnClickBtnSound");
		Assert.Equal("ON", PlayerPrefEncryption.GetString(Define.SOUND));
		Assert.True(Shown("TextSoundOn"));
		// Default is expected to turn music back on and to restore effect volume to 1.
		Do("click Option OnClickBtnDefault");
		Assert.Equal("ON", PlayerPrefEncryption.GetString(Define.MUSIC));
		Assert.True(Shown("TextMusicOn") && Shown("BackgroundMusic1"));
		Assert.False(Shown("TextMusicOff"));
		Assert.Equal(1, Script<AudioSource>("SoundButton").volume);
	}

	[Fact]
	public void Store_shows_the_balance_switches_tabs_and_opens_the_coin_shop()
	{
		Do("click Title OnClickButtonPlay");
		// The label shows the fresh-start balance of 20000.
		Assert.Equal("20000", Text("StorePreFab/CoinNumber"));
		Do("click StorePreFab ClickBtnItem");
		Assert.True(Shown("Item"));
		Assert.False(Shown("AnchorCenter/Car") || Shown("Camera3D"));
		Do("click StorePreFab ClickBtnCar");
		Assert.True(Shown("AnchorCenter/Car") && Shown("Camera3D"));
		Do("click StorePreFab OnClickBtnBuyCoins");
		Assert.True(Shown("Shop"));
		Assert.False(Shown("Camera3D"));
		Do("click Shop OnClickBtnBuyCoin3");
		Assert.True(Playing("SoundButton"));
		// The coin pack click plays the button sound but leaves the balance unchanged in this run.
		Assert.Equal(20000, Coins);
		Do("click Shop OnClickBtnBack");
		Assert.False(Shown("Shop"));
		Assert.True(Shown("Camera3D"));
		Do("click StorePreFab OnClickBtnBack");
		Assert.True(Shown("Title"));
		Assert.False(Shown("StorePreFab") || Shown("Camera3D"));
	}

	[Fact]
	public void Car_store_wraps_both_ways_and_shows_each_cars_stats_and_price()
	{
		// Preview from the first car goes backwards to the last car, Mazeratti. That car has id 4,
		// costs 60000, and shows four of five speed pips and three stability pips.
		Do("click Title OnClickButtonPlay", "click Car OnClickBtnPreview");
		Assert.True(Shown("Mazeratti"));
		Assert.Equal("60000", Text("BtnBuy/Price"));
		Assert.False(Shown("BtnPlay"));
		Assert.True(Shown("SpeedOn4") && Shown("SpeedOff5") && Shown("StabilityOn3"));
		Assert.False(Shown("SpeedOn5") || Shown("StabilityOn4"));
		Assert.Equal("4", PlayerPrefEncryption.GetString(Define.IDCAR));

		// Next from the last car wraps to the first car, Diablo. Diablo is already owned, so Play
		// replaces Buy.
		Do("click Car OnClickBtnNext");
		Assert.True(Shown("Diablo"));
		Assert.False(Shown("Mazeratti") || Shown("BtnBuy"));
		Assert.True(Shown("BtnPlay") && Shown("SpeedOn1") && Shown("SpeedOff2"));
		Do("click Car OnClickBtnNext");
		Assert.True(Shown("SSteam"));
		Assert.Equal("6000", Text("BtnBuy/Price"));
	}

	[Fact]
	public void Buying_a_car_takes_its_price_and_too_few_coins_opens_the_popup()
	{
		// The second car costs 6000, so 20000 - 6000 = 14000 is left, and CAR2 is marked "yes".
		Do("click Title OnClickButtonPlay", "click Car OnClickBtnNext", "click Car OnClickBtnBuy");
		Assert.Equal(14000, Coins);
		Assert.Equal("yes", PlayerPrefEncryption.GetString(Define.CAR2));
		Assert.True(Shown("BtnPlay") && Playing("SoundBuySuccess"));
		Assert.False(Shown("BtnBuy"));

		// Two more Next clicks reach the fourth car, which costs 60000 according to the preview
		// test. The 14000 left is too little, so the buy fails: the balance stays the same, CAR4
		// stays unset, and the popup hides the 3D camera.
		Do("click Car OnClickBtnNext", "click Car OnClickBtnNext", "click Car OnClickBtnBuy");
		Assert.Equal(14000, Coins);
		Assert.Equal("", PlayerPrefEncryption.GetString(Define.CAR4));
		Assert.True(Shown("PopUpConfirm") && Shown("BtnBuy"));
		Assert.False(Shown("Camera3D"));

		Do("click PopUpConfirm OnClickBtnNo");
		Assert.False(Shown("PopUpConfirm"));
		Assert.True(Shown("Camera3D"));
		// Yes on the popup sends the player to the coin shop.
		Do("click Car OnClickBtnBuy", "click PopUpConfirm OnClickBtnYes");
		Assert.True(Shown("Shop"));
		Assert.False(Shown("PopUpConfirm"));
	}

	[Fact]
	public void Play_in_the_car_store_saves_the_car_and_mode_select_back_returns_there()
	{
		Do("click Title OnClickButtonPlay", "click Car OnClickBtnNext", "click Car OnClickBtnBuy", "click Car ClickBtnPlay");
		Assert.Equal("1", PlayerPrefEncryption.GetString(Define.IDCAR));
		Assert.True(Shown("GameMode"));
		Assert.False(Shown("StorePreFab") || Shown("Camera3D"));
		Do("click GameMode OnClickBtnBack");
		Assert.True(Shown("AnchorCenter/Car") && Shown("Camera3D"));
		// Back from mode select returns to the car tab, not the item tab.
		Assert.False(Shown("GameMode") || Shown("Item"));
	}

	[Fact]
	public void Item_store_buys_each_item_for_500_and_saves_the_counts()
	{
		Do("click Title OnClickButtonStore", "wait 0.1");
		Assert.Equal("0", Text("NumberGas"));
		Assert.Equal("0", Text("NumberLamp"));
		Assert.Equal("0", Text("NumberRepair"));
		Do("click Item OnClickBtnBuyGas", "click Item OnClickBtnBuyGas", "click Item OnClickBtnLamp", "click Item OnClickBtnBuyRepair");
		Assert.Equal("2", Text("NumberGas"));
		Assert.Equal("1", Text("NumberLamp"));
		Assert.Equal("1", Text("NumberRepair"));
		// There are four buys at 500 each, so 20000 - 2000 = 18000.
		Assert.Equal(18000, Coins);
		Assert.Equal(2, PlayerPrefEncryption.GetInt(Define.GAS_ITEM));

		// Restarting reloads the menu from the same saves file, so the counts and balance must
		// come from storage.
		Levels.Start();
		Assert.Equal(18000, Coins);
		Do("click Title OnClickButtonStore", "wait 0.1");
		Assert.Equal("2", Text("NumberGas"));
		Assert.Equal("1", Text("NumberRepair"));
	}

	[Fact]
	public void Too_few_coins_for_an_item_opens_the_popup_and_buys_nothing()
	{
		Do("click Title OnClickButtonStore", "wait 0.1");
		// 499 is one coin below the 500 item price, so each of the three buys must fail.
		Coins = 499;
		foreach (string buy in new[] { "OnClickBtnBuyGas", "OnClickBtnLamp", "OnClickBtnBuyRepair" })
		{
			Do("click Item " + buy);
			Assert.True(Shown("PopUpConfirm"));
			Do("click PopUpConfirm OnClickBtnNo");
		}
		Assert.Equal(499, Coins);
		Assert.Equal("", PlayerPrefEncryption.GetString(Define.LAMP_ITEM));
		Assert.Equal("0", Text("NumberLamp"));
	}

	[Fact]
	public void Play_in_the_item_store_opens_mode_select_whose_back_returns_there()
	{
		Do("click Title OnClickButtonStore", "click Item ClickBtnPlay");
		Assert.True(Shown("GameMode"));
		Do("click GameMode OnClickBtnBack");
		Assert.True(Shown("Item"));
		Assert.False(Shown("AnchorCenter/Car") || Shown("Camera3D"));
		// After returning to the item store, the store records the play origin as 0.
		Assert.Equal(0, Script<StoreManager>("StorePreFab").clickBtnPlayFrom);
	}

	[Fact]
	public void Mode_select_saves_the_mode_shows_loading_and_loads_the_game()
	{
		Do("click Title OnClickButtonStore", "click Item ClickBtnPlay");
		GameObject loading = (GameObject)Field(Script<GameModeManager>("GameMode"), "_Loading");
		// The handler is sent directly instead of through Do, so the loading panel can be checked
		// before any time passes.
		Runtime.Send(GameObject.Find("GameMode"), "OnClickModeMission");
		Assert.True(loading.activeSelf);
		Do("wait 0.1");
		Assert.Equal("mission", PlayerPrefEncryption.GetString(Define.MODEGAME));
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void Loading_text_cycles_its_dots()
	{
		Do("click Title OnClickButtonPlay", "click Car ClickBtnPlay");
		((GameObject)Field(Script<GameModeManager>("GameMode"), "_Loading")).SetActive(true);
		string seen = "";
		// Twelve samples are taken 0.034 s apart. Each dot count is expected on two consecutive
		// samples, counting up to three dots and then wrapping back to one. Contains lets the
		// cycle start at any sample.
		for (int i = 0; i < 12; i++) { Do("wait 0.034"); seen += Text("Loading") + "|"; }
		Assert.Contains("Loading.|Loading.|Loading..|Loading..|Loading...|Loading...|Loading.|", seen);
	}

	[Fact]
	public void Ranking_lists_ten_rows_of_the_saved_table()
	{
		Do("click Title OnClickButtonRanking", "wait 0.1");
		Assert.Equal("1st", Text("rank_1/Rank"));
		Assert.Equal("10000", Text("rank_1/Score"));
		Assert.Equal("100", Text("rank_10/Score"));

		// The table is a JSON object with keys "1" to "10", each holding a [label, score] pair.
		// The restart makes the ranking screen read the replaced table.
		PlayerPrefEncryption.SetString(Constants.RANK, "{\"1\":[\"1st\",42000],\"2\":[\"2nd\",9],\"3\":[\"3rd\",8],\"4\":[\"4th\",7],\"5\":[\"5th\",6],"
			+ "\"6\":[\"6th\",5],\"7\":[\"7th\",4],\"8\":[\"8th\",3],\"9\":[\"9th\",2],\"10\":[\"10th\",1]}");
		Levels.Start();
		Do("click Title OnClickButtonRanking", "wait 0.1");
		Assert.Equal("42000", Text("rank_1/Score"));
		Assert.Equal("10th", Text("rank_10/Rank"));
		Assert.Equal("1", Text("rank_10/Score"));
		// Text returns null when no object is found, so this checks that only ten rows are built.
		Assert.Null(Text("rank_11/Score"));
	}

	[Fact]
	public void Cups_list_17_achievements_passed_or_not()
	{
		JSONObject data = new JSONObject(Define.DEFAULT_ACHIEVMENT_DATA);
		// Marking key "5" as achieved shows up on row itemAchive_4, because the data keys start at
		// 1 and the rows start at 0.
		data["5"]["achieved"].n = 1;
		PlayerPrefEncryption.SetString(Define.ACHIEVMENT_DATA, data.ToString());
		Do("click Title OnClickButtonCup", "wait 0.1");
		Assert.Equal("Smooth Speed 1", Text("itemAchive_0/Name"));
		Assert.Equal("Drive 30 seconds without accident", Text("itemAchive_0/Decription"));
		Assert.Equal("30", Text("itemAchive_0/Value"));
		Assert.True(Shown("itemAchive_4/BGPass"));
		Assert.False(Shown("itemAchive_4/BGNoPass") || Shown("itemAchive_3/BGPass"));
		Assert.Equal("Coin Collector 3", Text("itemAchive_16/Name"));
		// No row 17 means rows 0 to 16, which is 17 achievements.
		Assert.Null(Text("itemAchive_17/Name"));
	}

	[Fact]
	public void The_car_view_turns_and_takes_the_rect_between_its_anchors()
	{
		Do("click Title OnClickButtonPlay", "wait 0.5");
		Camera camera = Script<Camera>("Camera3D");
		// Anchors at (-200, 250) and (200, -150) on a 480 x 800 screen.
		Assert.Equal(40f / 480, camera.rect.x, 3);
		Assert.Equal(250f / 800, camera.rect.y, 3);
		Assert.Equal(400f / 480, camera.rect.width, 3);
		Assert.Equal(0.5f, camera.rect.height, 3);
		Assert.Equal(0.5f, camera.orthographicSize, 3);

		Transform cars = GameObject.Find("CarList").transform;
		Vector3 ahead = cars.rotation * Vector3.forward;
		Do("wait 1");
		Assert.Equal(new Vector3(0.1f, 2.7f, 2f), cars.localPosition);
		// After one second the forward vector's x has grown by about sin 20°, which is 0.342,
		// checked to one decimal place.
		Assert.Equal(System.Math.Sin(20 * System.Math.PI / 180), (cars.rotation * Vector3.forward).x - ahead.x, 1);
	}

	[Fact]
	public void The_first_sound_manager_is_kept_across_levels()
	{
		SoundManager first = SoundManager.Instance;
		Assert.NotNull(first);
		Do("click Title OnClickButtonPlay", "click Car ClickBtnPlay", "click GameMode OnClickModeClassic", "wait 0.1");
		// Entering the game level must keep the same instance rather than switching to a new one.
		Assert.True(first == SoundManager.Instance);
		Assert.True(Shown("SoundManager/SoundCarSpeedNomal"));
		AutoFade.LoadLevel(0, 0, 0, Color.black);
		Do("wait 0.2");
		Assert.True(first == SoundManager.Instance);
		// Back in the menu, two objects are live: the kept manager and the copy the menu scene
		// brings with it.
		Assert.Equal(2, Runtime.Live().FindAll(g => g.name == "SoundManager").Count);
		// The menu's own copy goes with the menu.
		Do("click Title OnClickButtonPlay", "click Car ClickBtnPlay", "click GameMode OnClickModeClassic", "wait 0.1");
		Assert.Single(Runtime.Live(), g => g.name == "SoundManager");
	}
}
