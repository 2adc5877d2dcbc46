using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	static float Z { get { return Car.transform.position.z; } }

	static void Teleport(float z)
	{
		Vector3 p = Car.transform.position;
		Car.transform.position = new Vector3(p.x, p.y, z);
		Do("wait 0.034");
	}

	[Fact]
	public void Classic_counts_down_3_2_1_then_plays()
	{
		StartGame("Classic");
		Do("wait 0.1");
		Assert.Equal("3", Text("StartObj/StartLable"));
		Do("wait 1");
		Assert.Equal("2", Text("StartObj/StartLable"));
		Do("wait 1");
		Assert.Equal("1", Text("StartObj/StartLable"));
		Assert.Equal(GameState.WAITING, Manager.gameState);
		Do("wait 1");
		Assert.Equal(GameState.PLAY, Manager.gameState);
		Assert.False(Script<UILabel>("StartObj/StartLable").enabled || Script<UISprite>("StartObj/Bg").enabled);
	}

	[Fact]
	public void Mission_dialog_shows_the_mission_and_its_buttons_start_or_leave()
	{
		StartGame("Mission");
		Do("wait 1");
		Assert.Equal(GameState.INIT, Manager.gameState);
		Assert.Equal("Drive 30 seconds without accident", Text("MissionDialog/Mission"));
		Assert.Equal("Bonus 100", Text("MissionDialog/Bonus"));
		Do("click MissionDialog OnPlayBtn");
		Assert.False(Shown("MissionDialog"));
		Assert.Equal("3", Text("StartObj/StartLable"));
		Do("wait 3.1");
		Assert.Equal(GameState.PLAY, Manager.gameState);

		Levels.Start();
		StartGame("Mission");
		Do("wait 0.1", "click MissionDialog ClickBtnStore", "wait 1.2");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(Shown("StorePreFab/AnchorCenter/Item"));
		Do("click StorePreFab OnClickBtnBack");
		StartGame("Mission");
		Do("wait 0.1", "click MissionDialog ClickBtnMenu", "wait 1.2");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(Shown("Title"));
	}

	[Fact]
	public void Holding_speeds_up_to_max_and_releasing_slows_with_the_brake_sound()
	{
		Drive();
		Assert.Equal("60", Text("HUD/Speed"));
		Do("press", "wait 1");
		Assert.InRange(Car.speed, 68, 71);
		Assert.True(Playing("SoundCarSpeedUp"));
		Do("wait 5");
		Assert.Equal(110, Car.speed);
		Assert.Equal("5/5", Text("HUD/Gear"));
		Assert.Equal(1, Script<UISlider>("HUD/SpeedBar").value);
		Do("release");
		Assert.True(Playing("SoundBrake"));
		Assert.False(Playing("SoundCarSpeedUp"));
		Do("wait 2");
		Assert.Equal(60, Car.speed);
		Assert.Equal("1/5", Text("HUD/Gear"));
		Assert.True(Playing("SoundCarSpeedNomal"));
	}

	[Fact]
	public void Gear_follows_the_gap_to_max_speed_and_score_the_distance_times_gear()
	{
		Drive();
		Do("press");
		for (int i = 0; i < 60; i++)
		{
			float gap = Car.maxSpeed - Car.speed;
			Do("wait 0.034");
			Assert.Equal(gap > 40 ? 1 : gap > 30 ? 2 : gap > 20 ? 3 : gap > 10 ? 4 : 5, Car.gear);
		}
		Do("wait 2");
		int start = Car.score;
		float from = Z;
		Do("wait 2");
		Assert.InRange(Car.score - start, 50 * ((Z - from) * 1.5f / 10 - 1), 50 * ((Z - from) * 1.5f / 10 + 1));
	}

	[Fact]
	public void Steering_moves_across_and_stops_at_the_road_edges()
	{
		Drive();
		Do("steer 1", "wait 0.3");
		Assert.InRange(Car.transform.position.x, 1.9f, 2.3f);
		Do("wait 1");
		Assert.Equal(4, Car.transform.position.x);
		Do("steer -1", "wait 2");
		Assert.Equal(-4, Car.transform.position.x);
	}

	[Fact]
	public void Each_km_shows_the_sign_and_speed_up_stages_raise_speeds_and_traffic()
	{
		Drive();
		Teleport(700);
		Assert.Equal("1KM", Text("HUD/Kilomet"));
		Assert.Equal(1, Car.km);
		Do("wait 0.5");
		Assert.Equal(95, GameObject.Find("HUD/Kilomet").transform.localPosition.x);
		Do("wait 2");
		Assert.Equal(220, GameObject.Find("HUD/Kilomet").transform.localPosition.x);

		int[] stages = { 1500, 2500, 5000, 9000 };
		for (int i = 0; i < stages.Length; i++)
		{
			Teleport(stages[i] / 1.5f + 1);
			Assert.Equal(80 + 20 * i, Car.minSpeed);
			Assert.Equal(130 + 20 * i, Car.maxSpeed);
			Assert.True(Car.speed >= Car.minSpeed);
			Assert.Equal(2 + i, Script<GenCarEnemy>("EnemyGenerator").GetLevel());
			Assert.True(Script<UISprite>("HUD/SpeedUp").enabled);
		}
		Teleport(15000);
		Assert.Equal(190, Car.maxSpeed);
		Do("wait 2.1");
		Assert.False(Script<UISprite>("HUD/SpeedUp").enabled);
	}

	[Fact]
	public void Fog_comes_only_after_km_12()
	{
		Drive();
		GameObject fog = (GameObject)Field(Car, "fogEffect");
		// From the sign "13KM" on, each sign may bring the fog.
		for (int i = 1; i < 80 && !fog.activeSelf; i++)
		{
			Teleport(i * 667 + 1);
			Assert.True(Car.km > 12 || !fog.activeSelf);
		}
		Assert.True(fog.activeSelf);
	}

	[Fact]
	public void The_chosen_car_sets_lives_and_factors()
	{
		Drive(car: 3);
		Assert.Equal(3, Car.life);
		Assert.Equal(41, Car.turnFactor);
		Assert.True(Shown("HUD/Life3") && Shown("Player/Car4"));
		Assert.False(Shown("Player/Car1"));
	}

	[Fact]
	public void Road_is_laid_ahead_and_removed_behind()
	{
		Drive();
		Do("wait 20");
		float[] roads = Runtime.Live().Where(g => g.GetComponent<RoadBase>() != null).Select(g => g.transform.position.z).ToArray();
		Assert.True(Z > 400);
		Assert.True(roads.Max() > Z + 100);
		Assert.True(roads.Min() > Z - 80);
		Assert.InRange(roads.Length, 3, 7);
	}

	[Fact]
	public void Pieces_laid_one_at_a_time_join_end_to_end_from_the_first_switch()
	{
		StartGame("Classic");
		foreach (GameObject piece in (GameObject[])Field(Script<GenNextRoad>("RoadTrigger"), "roadPF")) piece.GetComponent<RoadBase>().number = 1;
		Do("wait 13");
		float[] roads = Runtime.Live().Where(g => g.GetComponent<RoadBase>() != null).Select(g => g.transform.position.z).OrderBy(z => z).ToArray();
		Assert.True(roads.Length >= 2 && roads[0] < Z);
		for (int i = 1; i < roads.Length; i++) Assert.InRange(roads[i] - roads[i - 1], 50, 70);
	}

	[Fact]
	public void Traffic_comes_by_level_at_distinct_points_and_goes_behind()
	{
		StartGame("Classic");
		Script<GenCarEnemy>("EnemyGenerator").SetLevel(2);
		Do("wait 3.7");
		GameObject[] cars = GameObject.FindGameObjectsWithTag("Enemy");
		Assert.Equal(2, cars.Length);
		Assert.NotEqual(cars[0].transform.position.x, cars[1].transform.position.x);
		Assert.InRange(cars[0].transform.position.z, Z + 75, Z + 85);
		Script<GenCarEnemy>("EnemyGenerator").enabled = false;
		Teleport(cars.Max(c => c.transform.position.z) + 19);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Teleport(cars.Max(c => c.transform.position.z) + 20.5f);
		Assert.All(cars, c => Assert.True(c == null));
	}

	[Fact]
	public void Traffic_slows_behind_a_car_and_turns_to_its_lane()
	{
		Drive();
		GameObject front = Enemy(-1, Z + 44), back = Enemy(-1, Z + 40), turning = Enemy(-3, Z + 22), far = Enemy(-3, Z + 60);
		turning.GetComponent<CarEnemyControl>().canTurn = far.GetComponent<CarEnemyControl>().canTurn = true;
		Do("wait 0.1");
		SetField(turning.GetComponent<CarEnemyControl>(), "targetPosX", 3f);
		SetField(far.GetComponent<CarEnemyControl>(), "targetPosX", 3f);
		front.GetComponent<CarEnemyControl>().speed = 30;
		Do("wait 0.2");
		Assert.Equal(back.GetComponent<CarEnemyControl>().speedMin, back.GetComponent<CarEnemyControl>().speed);
		Do("wait 1");
		Assert.Equal(3, turning.transform.position.x);
		// Only a car within 25 of the player turns.
		Assert.Equal(-3, far.transform.position.x);
	}

	[Fact]
	public void Coins_are_spawned_ahead_turned_and_collected_with_their_sound()
	{
		Drive();
		GenCoin gen = Script<GenCoin>("CoinGenerator");
		GameObject coin = (GameObject)UnityEngine.Object.Instantiate(gen.coin, new Vector3(0, 0.52f, Z + 6), Quaternion.identity);
		Do("wait 0.1");
		Assert.NotEqual(Quaternion.identity.w, coin.transform.rotation.w);
		Do("wait 0.3");
		Assert.Equal(1, Car.coin);
		Assert.True(coin == null);
		Assert.True(Playing("SoundCoin"));

		gen.enabled = true;
		for (int i = 0; i < 900 && GameObject.Find("Coin(Clone)") == null; i++) Do("wait 0.034");
		Assert.InRange(GameObject.Find("Coin(Clone)").transform.position.z, Z + 55, Z + 65);
	}

	[Fact]
	public void A_speed_up_stage_lays_a_coin_pattern_and_the_magnet_pulls_coins_for_10_s()
	{
		Drive();
		Script<GenCoin>("CoinGenerator").enabled = true;
		Teleport(1001);
		Do("wait 0.7");
		Assert.Single(Runtime.Live(), g => g.name == "CoinLine(Clone)" || g.name == "CoinZigzag(Clone)");

		GenCoin gen = Script<GenCoin>("CoinGenerator");
		gen.enabled = false;
		GameObject magnet = (GameObject)Field(gen, "magneticPF");
		UnityEngine.Object.Instantiate(magnet, Car.transform.position + new Vector3(0, 0, 2), Quaternion.identity);
		Do("wait 0.1");
		Assert.True(Car.isMagnetic);
		GameObject near = (GameObject)UnityEngine.Object.Instantiate(gen.coin, Car.transform.position + new Vector3(3, 0, 5), Quaternion.identity);
		GameObject far = (GameObject)UnityEngine.Object.Instantiate(gen.coin, Car.transform.position + new Vector3(3, 0, 30), Quaternion.identity);
		int coins = Car.coin;
		Do("wait 0.5");
		Assert.True(near == null);
		Assert.Equal(3, far.transform.position.x);
		// A second magnet 5 s later lasts its own 10 s.
		Do("wait 5");
		UnityEngine.Object.Instantiate(magnet, Car.transform.position + new Vector3(0, 0, 2), Quaternion.identity);
		Do("wait 5");
		Assert.True(Car.isMagnetic);
		Do("wait 5.5");
		Assert.False(Car.isMagnetic);
	}

	[Fact]
	public void Passing_a_car_scores_10_with_a_rising_text()
	{
		Drive();
		Enemy(-3, Z + 8);
		int score = Car.score;
		for (int i = 0; i < 60 && Car.numberPassingCar == 0; i++) Do("wait 0.034");
		Assert.Equal(1, Car.numberPassingCar);
		GameObject text = GameObject.Find("PassScore(Clone)");
		Assert.Equal("+10", text.GetComponent<UILabel>().text);
		float y = text.transform.position.y;
		Do("wait 0.2");
		Assert.True(text.transform.position.y > y);
		Do("wait 1");
		Assert.Null(GameObject.Find("PassScore(Clone)"));
		Assert.True(Car.score >= score + 10);
	}

	[Fact]
	public void A_crash_costs_a_life_and_the_last_one_ends_the_run_2_s_later()
	{
		Drive(car: 3);
		Crash();
		Assert.Equal(2, Car.life);
		Assert.False(Shown("HUD/Life3"));
		Assert.True(Playing("SoundCrash") && Shown("CrashEffect(Clone)"));
		Do("wait 1");
		Assert.False(Shown("CrashEffect(Clone)"));
		Car.transform.position += new Vector3(0, 0, 10);
		Crash();
		Car.transform.position += new Vector3(0, 0, 10);
		Crash();
		Assert.True(Car.isDead);
		float z = Z;
		Do("wait 1.8");
		Assert.Equal(z, Z);
		Assert.Equal(GameState.PLAY, Manager.gameState);
		Do("wait 0.3");
		Assert.Equal(GameState.GAMEOVER, Manager.gameState);
		Assert.True(Shown("GameOverClassic"));
		Assert.False(Playing("SoundCarSpeedNomal"));
	}

	[Fact]
	public void Game_over_shows_score_seconds_and_coins_and_saves_a_record_once()
	{
		Drive();
		Do("wait 5");
		Car.score = 20000;
		Car.coin = 7;
		Crash();
		Do("wait 2.1");
		Assert.Equal("20000 new", Text("GameOverClassic/YourScore"));
		// Play starts once the countdown ends: 0.2 s, 5 s, the crash and its 2 s.
		Assert.InRange(Manager.overTime - Manager.startTime, 7, 7.5f);
		Assert.Equal(((int)(Manager.overTime - Manager.startTime)).ToString(), Text("GameOverClassic/Seconds"));
		Assert.Equal("7", Text("GameOverClassic/Coins"));
		Do("wait 2");
		JSONObject table = new JSONObject(PlayerPrefEncryption.GetString(Define.HIGH_SCORE));
		Assert.Equal(new float[] { 20000, 10000, 5000, 1000, 100, 100, 100, 100, 100, 100 }, table.list.Select(e => e[1].n));
		Assert.Equal("20000 new", Text("GameOverClassic/YourScore"));
	}

	[Fact]
	public void A_score_below_first_place_takes_its_rank_without_new()
	{
		Drive();
		Car.score = 3000;
		Crash();
		Do("wait 2.5");
		Assert.Equal("3000", Text("GameOverClassic/YourScore"));
		JSONObject table = new JSONObject(PlayerPrefEncryption.GetString(Define.HIGH_SCORE));
		Assert.Equal(new float[] { 10000, 5000, 3000, 1000, 100, 100, 100, 100, 100, 100 }, table.list.Select(e => e[1].n));
		Do("click GameOverClassic ClickBtnMenu", "wait 1.1", "click Title OnClickButtonRanking", "wait 0.1");
		Assert.Equal("3000", Text("rank_3/Score"));
		Assert.Equal("1000", Text("rank_4/Score"));
	}

	[Fact]
	public void With_every_mission_done_a_mission_run_starts_with_none()
	{
		JSONObject data = new JSONObject(Define.DEFAULT_MISSION_DATA);
		foreach (JSONObject mission in data.list) mission["achieved"].n = 1;
		PlayerPrefEncryption.SetString(Define.MISSION_DATA, data.ToString());
		System.IO.TextWriter error = System.Console.Error;
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.Console.SetError(log);
		try { Drive("Mission"); }
		finally { System.Console.SetError(error); }
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void A_mission_run_that_fails_shows_the_incomplete_panel()
	{
		Drive("Mission");
		Crash();
		Do("wait 2.1");
		Assert.True(Shown("GameOverMissionIncomplete"));
		Assert.False(Shown("GameOverMissionComplete") || Shown("GameOverClassic"));
	}

	[Fact]
	public void Game_over_adds_the_runs_coins_to_the_balance_once()
	{
		Drive();
		Car.coin = 12;
		Crash();
		Do("wait 4");
		Assert.Equal(20012, Coins);
		PlayerPrefEncryption.SetInt(Define.REPAIR_ITEM, 1);
		Do("click GameOverClassic ClickBtnRepair");
		Car.coin += 5;
		Car.transform.position += new Vector3(0, 0, 10);
		Crash();
		Do("wait 4");
		Assert.Equal(20017, Coins);
	}

	[Fact]
	public void Game_over_replay_menu_and_store_buttons()
	{
		Drive();
		Crash();
		Do("wait 2.1", "click GameOverClassic ClickBtnReplay", "wait 1.1");
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal(GameState.WAITING, Manager.gameState);
		Assert.InRange(Z, 0, 20);
		Crash();
		Do("wait 5", "click GameOverClassic ClickBtnStore", "wait 1.1");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(Shown("StorePreFab/AnchorCenter/Item"));
		Do("click StorePreFab OnClickBtnBack");
		Drive();
		Crash();
		Do("wait 2.1", "click GameOverClassic ClickBtnMenu", "wait 1.1");
		Assert.True(Shown("Title"));
	}

	[Fact]
	public void Repair_uses_an_item_or_buys_one_for_2500_coins()
	{
		Drive();
		PlayerPrefEncryption.SetInt(Define.REPAIR_ITEM, 1);
		Crash();
		Do("wait 2.1", "click GameOverClassic ClickBtnRepair");
		Assert.Equal(GameState.PLAY, Manager.gameState);
		Assert.False(Car.isDead || Shown("GameOverClassic"));
		Assert.Equal("0", Text("HUD/Repair"));
		Assert.Equal(1, Car.life);

		Car.transform.position += new Vector3(0, 0, 10);
		Crash();
		Do("wait 2.1", "click GameOverClassic ClickBtnRepair");
		Assert.Equal("you have 20000 coin[s]", Text("PopUpRepair/TextCoin"));
		Do("click GameOverClassic ClickBtnBuyPrePair");
		Assert.Equal(17500, Coins);
		Assert.Equal(GameState.PLAY, Manager.gameState);

		Car.transform.position += new Vector3(0, 0, 10);
		Crash();
		Coins = 2499;
		Do("wait 2.1", "click GameOverClassic ClickBtnRepair", "click GameOverClassic ClickBtnBuyPrePair");
		Assert.Equal(2499, Coins);
		Assert.False(Shown("PopUpRepair"));
		Assert.Equal(GameState.GAMEOVER, Manager.gameState);
		Do("click GameOverClassic ClickBtnRepair", "click GameOverClassic ClickBtnClosePrePair");
		Assert.False(Shown("PopUpRepair"));
	}

	[Fact]
	public void Pause_stops_time_and_its_buttons_resume_restart_leave_or_mute()
	{
		Drive();
		Do("click HUD OnClickPauseBtn");
		Assert.Equal(0, Time.timeScale);
		float z = Z;
		Do("wait 1");
		Assert.Equal(z, Z);
		Do("click Pause ClickBtnSound");
		Assert.Equal("OFF", PlayerPrefEncryption.GetString(Define.SOUND));
		Assert.True(Shown("Pause/BgSoundOff") && Shown("Pause/SoundOffLable"));
		Do("click Pause ClickBtnSound");
		Assert.Equal("ON", PlayerPrefEncryption.GetString(Define.SOUND));
		Do("click Pause ClickBtnResume", "wait 0.5");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Z > z);
		Assert.False(Shown("Pause"));

		Do("click HUD OnClickPauseBtn", "click Pause ClickBtnRestart", "wait 1.1");
		Assert.Equal(GameState.WAITING, Manager.gameState);
		Do("wait 3", "click HUD OnClickPauseBtn", "click Pause ClickBtnMenu", "wait 1.1");
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void The_camera_button_switches_to_the_next_camera_and_wraps()
	{
		Drive();
		Assert.Equal("Camera1", Camera.main.name);
		Do("click HUD OnClickChangeCamBtn");
		Assert.Equal("Camera2", Camera.main.name);
		Assert.False(Shown("Camera1"));
		Do("click HUD OnClickChangeCamBtn");
		Assert.Equal("Camera1", Camera.main.name);
	}

	[Fact]
	public void Gas_gives_speed_220_through_cars_for_5_s_and_the_lamp_clears_the_fog()
	{
		Drive();
		PlayerPrefEncryption.SetInt(Define.GAS_ITEM, 1);
		PlayerPrefEncryption.SetInt(Define.LAMP_ITEM, 1);
		Do("click HUD OnClickGasBtn");
		Assert.Equal("0", Text("HUD/Gas"));
		Assert.Equal(220, Car.speed);
		Assert.True(Car.GetComponent<BoxCollider>().isTrigger);
		Crash();
		Assert.False(Car.isDead);
		Do("wait 5");
		Assert.False(Car.isUseSpeedItem || Car.GetComponent<BoxCollider>().isTrigger);

		Car.fogEffect.SetActive(true);
		Do("click HUD OnClickLampBtn");
		Assert.False(Car.fogEffect.activeSelf);
		Assert.Equal("0", Text("HUD/Lamp"));
		Assert.Equal(0, PlayerPrefEncryption.GetInt(Define.LAMP_ITEM));
	}

	[Fact]
	public void With_no_item_left_the_buy_dialog_pauses_and_sells_one_for_500()
	{
		Drive();
		Do("click HUD OnClickGasBtn");
		Assert.True(Shown("BuyItem"));
		Assert.Equal(0, Time.timeScale);
		Do("click BuyItem BuyBtnClick");
		Assert.Equal(19500, Coins);
		Assert.Equal("1", Text("HUD/Gas"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("BuyItem"));

		Coins = 499;
		Do("click HUD OnClickLampBtn");
		Assert.Equal("lamp", Script<BuyItemManager>("BuyItem").item);
		Do("click BuyItem BuyBtnClick");
		Assert.True(Shown("BuyItem"));
		Do("click BuyItem CloseBtnClick");
		Assert.False(Shown("BuyItem"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("", PlayerPrefEncryption.GetString(Define.LAMP_ITEM));
	}

	[Fact]
	public void A_classic_goal_met_is_saved_as_achieved_and_shown_in_the_banner()
	{
		Drive();
		Do("wait 30.2");
		JSONObject saved = new JSONObject(PlayerPrefEncryption.GetString(Define.ACHIEVMENT_DATA));
		Assert.Equal(1, saved["1"]["achieved"].n);
		Assert.Equal(0, saved["2"]["achieved"].n);
		Assert.Equal("Smooth Speed 1", Text("Achievement/AchievementName"));
		Assert.Equal(25, GameObject.Find("Achievement").transform.localPosition.y);
		Do("wait 3");
		Assert.Equal(-40, GameObject.Find("Achievement").transform.localPosition.y);

		Crash();
		Do("wait 2.1", "click GameOverClassic ClickBtnMenu", "wait 1.1", "click Title OnClickButtonCup", "wait 0.1");
		Assert.True(Shown("itemAchive_0/BGPass") && Shown("itemAchive_10/BGPass"));
		Assert.True(Shown("itemAchive_1/BGNoPass"));
	}

	[Fact]
	public void A_mission_met_pays_its_bonus_and_the_next_run_takes_the_next_mission()
	{
		Drive("Mission");
		Car.coin = 3;
		Do("wait 33.2");
		Assert.Equal(GameState.GAMEOVER, Manager.gameState);
		Assert.True(Shown("GameOverMissionComplete"));
		Assert.Equal("103", Text("GameOverMissionComplete/Coins"));
		Assert.Equal(1, new JSONObject(PlayerPrefEncryption.GetString(Define.MISSION_DATA))["1"]["achieved"].n);
		Assert.False(Script<FollowCamera>("Camera1").isFollow);

		Do("click GameOverMissionComplete ClickBtnReplay", "wait 1.1");
		Assert.Equal("Drive 30 seconds at max speed", Text("MissionDialog/Mission"));
	}

	[Fact]
	public void The_camera_follows_the_car_stops_at_a_crash_and_follows_after_a_repair()
	{
		Drive();
		Do("wait 1");
		Assert.Equal(Z - 4, Camera.main.transform.position.z, 3);
		PlayerPrefEncryption.SetInt(Define.REPAIR_ITEM, 1);
		Crash();
		float z = Camera.main.transform.position.z;
		Do("wait 2.1");
		Assert.Equal(z, Camera.main.transform.position.z);
		Do("click GameOverClassic ClickBtnRepair", "wait 1");
		Assert.Equal(Z - 4, Camera.main.transform.position.z, 3);
	}
}
