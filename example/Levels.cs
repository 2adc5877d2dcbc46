/*
 * Builds every object of the two levels and the two Resources prefabs straight from code, then
 * loads the menu. Start registers Menu and Game as builders and builds ItemAchiv and RankPre at
 * once. Each builder makes its hierarchy with Obj, Label, Row and Box, and attaches scripts with
 * Add. Add fills each script's fields by reflection from name and value pairs, so the references
 * between scripts are wired as the objects are made. A reference to an object made later is set
 * afterwards with Set, as the end of Game does for the GameManager.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game's levels in code, as their scenes would hold them: level 0 "menu" and level 1
/// "game", with the prefabs and Resources they use. Art is a blank placeholder: objects with no mesh.
/// </summary>
public static class Levels
{
	/// <summary>Forgets all that ran before, registers the levels, loads the menu and runs its first
	/// frame.</summary>
	public static void Start()
	{
		Runtime.Reset();
		// Menu and Game are passed as delegates and not called, so neither level's objects are
		// built here.
		Runtime.AddLevel("menu", Menu);
		Runtime.AddLevel("game", Game);
		// ItemAchiv() and RankPre() run now, so their objects are built at once, after Reset and
		// before any level is loaded.
		Resources.Register("ItemAchiv", ItemAchiv());
		Resources.Register("RankPre", RankPre());
		Runtime.Load(0);
		Runtime.Frame();
	}

	// ---------- helpers ----------

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		// Makes a named object, optionally under parent, at a position local to that parent.
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		// This is set after the parent on purpose: assigning transform.parent keeps the world
		// position and recomputes the local one, so only this order makes x, y and z local to the
		// parent.
		go.transform.localPosition = new Vector3(x, y, z);
		// Inactive only marks this object; its children stay active themselves but are inactive in
		// the hierarchy while it is, as with the panels under UIRoot.
		go.SetActive(active);
		return go;
	}

	/// <summary>Adds a script and sets its fields, given as name, value, name, value...</summary>
	static T Add<T>(GameObject go, params object[] fields) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		// Pairs are read two at a time, so an odd count throws on fields[i + 1]. Each value must
		// fit the field's type or SetValue throws. For example, Add<UILabel>(go, "text", "Play")
		// sets UILabel.text to "Play".
		for (int i = 0; i < fields.Length; i += 2) Set(c, (string)fields[i], fields[i + 1]);
		return c;
	}

	static void Set(object target, string field, object value)
	{
		FieldInfo f = null;
		// Walks up the base types because GetField with NonPublic does not return private fields
		// declared in a base class. A name found in no type runs t past object to null, and the
		// next GetField throws a NullReferenceException.
		for (Type t = target.GetType(); f == null; t = t.BaseType)
			f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		f.SetValue(target, value);
	}

	static UILabel Label(string name, GameObject parent, string text = "", bool active = true, float x = 0, float y = 0)
	{
		// Returns the UILabel rather than its object, so fields that want a GameObject are given
		// Label(...).gameObject.
		return Add<UILabel>(Obj(name, parent, x, y, 0, active), "text", text);
	}

	static GameObject UIRoot()
	{
		GameObject root = Obj("UIRoot");
		// This scale makes a UI child's local units pixels. With Screen.height 720, s is 1/360, so
		// a label at y 360 sits at world y 1 and the screen's height spans 2 world units.
		float s = 2f / Screen.height;
		root.transform.localScale = new Vector3(s, s, s);
		// The camera's name and place matter: Menu looks it up by the path "UIRoot/Camera".
		Add<Camera>(Obj("Camera", root));
		return root;
	}

	static BoxCollider Box(GameObject go, float x, float y, float z, bool trigger = false)
	{
		// A trigger is set for zones that only detect overlap (the pass strip, road triggers,
		// coins and magnet) and not for solid car bodies.
		return Add<BoxCollider>(go, "size", new Vector3(x, y, z), "isTrigger", trigger);
	}

	static T Sound<T>(GameObject parent, string name, string clipField) where T : Component, new()
	{
		GameObject go = Obj(name, parent);
		// The AudioSource is added before T, so the object already has one when T is attached.
		Add<AudioSource>(go);
		// The clip takes the object's name, and clipField must name T's clip field exactly, such
		// as "sound_button".
		return Add<T>(go, clipField, new AudioClip(name));
	}

	static GameObject[] Row(GameObject parent, string name, int count, bool active = true, string text = null)
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Names count from 1: Row(car, "SpeedOn", 5) gives SpeedOn1 to SpeedOn5. A null text
			// leaves the objects with no label.
			row[i] = Obj(name + (i + 1), parent, 0, 0, 0, active);
			if (text != null) Add<UILabel>(row[i], "text", text);
		}
		return row;
	}

	// ---------- Resources ----------

	static GameObject ItemAchiv()
	{
		GameObject item = Obj("ItemAchiv");
		// The name, description and value fields take UILabels, while the two backgrounds take
		// their GameObjects.
		Add<ItemAchiveDetail>(item,
			"_LaleName", Label("Name", item), "_LaleDecription", Label("Decription", item), "_LaleValue", Label("Value", item),
			"_BGPass", Label("BGPass", item, "passed").gameObject, "_BGNoPass", Label("BGNoPass", item, "not passed").gameObject);
		return item;
	}

	static GameObject RankPre()
	{
		GameObject row = Obj("RankPre");
		Add<DisplayRankScene>(row, "_rankLable", Label("Rank", row), "_ScoreLable", Label("Score", row));
		return row;
	}

	// ---------- level 0: the menu ----------

	static void Menu()
	{
		GameObject sounds = Obj("SoundManager");
		// Each sound is a child of SoundManager. Only the button and purchase sounds are kept,
		// because the managers below take them as fields.
		Add<SoundManager>(sounds);
		SoundButton click = Sound<SoundButton>(sounds, "SoundButton", "sound_button");
		SoundBuySuccess bought = Sound<SoundBuySuccess>(sounds, "SoundBuySuccess", "sound_buySuccess");
		Sound<SoundCarSpeedUp>(sounds, "SoundCarSpeedUp", "sound_speedup");
		Sound<SoundCarSpeedNomal>(sounds, "SoundCarSpeedNomal", "sound_speedNomal");
		Sound<SoundBrake>(sounds, "SoundBrake", "sound_brake");
		Sound<SoundCrash>(sounds, "SoundCrash", "sound_crash");
		Sound<SoundCoin>(sounds, "SoundCoin", "sound_coin");

		// UIRoot has to exist and be active before the Find at the Camera3D setup, which looks up
		// its camera by path.
		GameObject ui = UIRoot();
		GameObject title = Obj("Title", ui);
		foreach (string caption in new[] { "Play", "Options", "Store", "Ranking", "Cups", "Rate", "More games" })
			Label(caption.Replace(" ", ""), title, caption);
		// Every panel but Title starts inactive. Car and Item are active themselves but stay
		// hidden with StorePreFab until the store is shown.
		GameObject option = Obj("Option", ui, active: false);
		GameObject store = Obj("StorePreFab", ui, active: false);
		GameObject center = Obj("AnchorCenter", store);
		GameObject car = Obj("Car", center);
		GameObject item = Obj("Item", center);
		GameObject shop = Obj("Shop", ui, active: false);
		GameObject popup = Obj("PopUpConfirm", ui, active: false);
		GameObject mode = Obj("GameMode", ui, active: false);
		GameObject ranking = Obj("Ranking", ui, active: false);
		GameObject cup = Obj("Cup", ui, active: false);
		UILabel loading = Label("Loading", ui, active: false);

		// The store's 3D car view: a camera showing the five cars in the rect between two anchors.
		GameObject camera3D = Obj("Camera3D", null, 0, 0, -100, false);
		GameObject carList = Obj("CarList", camera3D);
		GameObject[] cars = new GameObject[5];
		string[] carNames = { "Diablo", "SSteam", "Aston", "Lamborghini", "Mazeratti" };
		// All five car models start inactive and in carNames' order, which is the order of
		// CarManager's car3D.
		for (int i = 0; i < 5; i++) cars[i] = Obj(carNames[i], carList, active: false);
		Add<Camera>(camera3D);
		// TopLeft and BottomRight sit in the Car panel's pixel units, at (-200, 250) and (200,
		// -150), so the viewport rect is 400 wide and 400 high.
		Add<UIViewport>(camera3D, "sourceCamera", GameObject.Find("UIRoot/Camera").GetComponent<Camera>(), "fullSize", 1f,
			"topLeft", Obj("TopLeft", car, -200, 250).transform, "bottomRight", Obj("BottomRight", car, 200, -150).transform);
		Add<RotationCar>(camera3D, "carList", carList);

		// TitleManager sits on the title object and is given that same object as _TitleScene,
		// along with every other panel it can switch to.
		Add<TitleManager>(title, "_TitleScene", title, "_ChooseCarScene", car, "_OptionScene", option, "_ChooseItemScene", item,
			"_StoreScene", store, "_Camera3D", camera3D, "_RankingScene", ranking, "_CupScene", cup, "_SoundButton", click);

		// In each on/off pair the "on" object is active and the "off" one is not, so the options
		// start as Sound ON and Music ON.
		Add<OptionManager>(option, "_TitleScene", title, "_OptionScene", option,
			"_BgSound1", Obj("BackgroundSound1", option), "_BgSound2", Obj("BackgroundSound2", option, active: false),
			"_BgMusic1", Obj("BackgroundMusic1", option), "_BgMusic2", Obj("BackgroundMusic2", option, active: false),
			"_TextSoundOn", Label("TextSoundOn", option, "Sound ON").gameObject, "_TextSoundOff", Label("TextSoundOff", option, "Sound OFF", false).gameObject,
			"_TextMusicOn", Label("TextMusicOn", option, "Music ON").gameObject, "_TextMusicOff", Label("TextMusicOff", option, "Music OFF", false).gameObject,
			"_SoundButton", click);

		Add<StoreManager>(store, "_storeScene", store, "_titleScene", title, "_chooseItem", item, "_chooseCar", car,
			"_Camera3D", camera3D, "_ShopScene", shop, "_CoinNumber", Label("CoinNumber", store), "_SoundButton", click);

		// The price label is a child of BtnBuy, so it shows and hides with the button.
		GameObject buy = Obj("BtnBuy", car);
		// Each stat has five "#" objects and five "-" objects, all active here. carBuy starts as
		// five nulls.
		Add<CarManager>(car, "_storeScene", store, "_shopScene", shop, "_GameMode", mode, "_priceName", Label("Price", buy),
			"_BtnPlay", Label("BtnPlay", car, "Play").gameObject, "_BtnBuy", buy, "_Camera3D", camera3D,
			"inCreaseEnable", Row(car, "SpeedOn", 5, text: "#"), "inCreaseDisable", Row(car, "SpeedOff", 5, text: "-"),
			"maxSpeedEna", Row(car, "MaxSpeedOn", 5, text: "#"), "maxSpeedDis", Row(car, "MaxSpeedOff", 5, text: "-"),
			"brakeEna", Row(car, "BrakeOn", 5, text: "#"), "brakeDis", Row(car, "BrakeOff", 5, text: "-"),
			"stabilityEna", Row(car, "StabilityOn", 5, text: "#"), "stabilityDis", Row(car, "StabilityOff", 5, text: "-"),
			"car3D", cars, "carBuy", new string[5], "_PopUpConfirmManager", popup, "_SoundSuccess", bought);

		// The three counters are children of the Item panel, and the item store shares the confirm
		// popup and game mode panel with CarManager.
		Add<ItemManager>(item, "_storeScene", store, "_NumberGasItem", Label("NumberGas", item), "_NumberLampItem", Label("NumberLamp", item),
			"_NumberRepairItem", Label("NumberRepair", item), "_PopUpConfirmManager", popup, "_GameMode", mode,
			"_SoundButton", click, "_SoundSuccess", bought);

		Add<ShopManager>(shop, "_ShopPrefab", shop, "_Camera3D", camera3D);
		Label("Text", popup, "Not enough coins. Buy more?");
		// The popup gets its text label first, then its manager, which refers to the popup itself,
		// the shop and the store.
		Add<PopUpConFirmManager>(popup, "_PopUpConfirm", popup, "_ShopScene", shop, "_StoreScene", store, "_Camera3D", camera3D);
		// Each name must match its field exactly, with case and underscore: GameModeManager takes
		// "Camera3D" with no underscore, and a wrong name makes Set throw.
		Add<GameModeManager>(mode, "_StoreScene", store, "Camera3D", camera3D, "_CarScene", car, "_ItemScene", item, "_Loading", loading.gameObject);
		// The Loading script goes on the label's own object and is handed that label.
		Add<Loading>(loading.gameObject, "loading", loading);
		// AnchorRank is an empty child of the Ranking panel.
		Add<RankingManager>(ranking, "_TitleScene", title, "_RankingScene", ranking, "_SoundButton", click, "_AnchorRank", Obj("AnchorRank", ranking));
		Add<CupManager>(cup, "_CupPrefab", cup, "_Achive", Obj("Achive", cup), "_TitlePrefab", title);
	}

	// ---------- level 1: the game ----------

	static GameObject EnemyCar(string name)
	{
		// Enemies share the player's height of 0.52 and its 1.6 × 1 × 3.6 box, so the two bodies
		// line up.
		GameObject enemy = Obj(name, null, 0, 0.52f, 0);
		enemy.tag = "Enemy";
		Box(enemy, 1.6f, 1, 3.6f);
		// These lane x values, -3, -1, 1 and 3, are the same as the spawn points' x values in
		// Game.
		Add<CarEnemyControl>(enemy, "carPosX", new float[] { -3, -1, 1, 3 });
		// Driving through this strip beside the car's front is overtaking it.
		GameObject pass = Obj("Pass", enemy, 0, 0, 2.5f);
		pass.tag = "Pass";
		Box(pass, 12, 4, 0.5f, true);
		return Runtime.Prefab(enemy);
	}

	static GameObject Coin(GameObject parent = null, float x = 0, float z = 0)
	{
		GameObject coin = Obj("Coin", parent, x, 0, z);
		Box(coin, 0.8f, 0.8f, 0.8f, true);
		Add<CoinControl>(coin);
		return coin;
	}

	static GameObject CoinPattern(string name, float[] xs)
	{
		GameObject pattern = Obj(name);
		// Coin i sits at x = xs[i] and z = 2i. For CoinZigzag that gives (-2, 0), (0, 2), (2, 4),
		// (0, 6) and (-2, 8).
		for (int i = 0; i < xs.Length; i++) Coin(pattern, xs[i], 2 * i);
		return Runtime.Prefab(pattern);
	}

	static GameObject Road(string name, float size, int number)
	{
		GameObject road = Obj(name);
		// RoadStraight is built with size 70 and number 5, and RoadBridge with 50 and 3. The
		// NextRoadCollider trigger sits at the road's origin.
		Add<RoadBase>(road, "size", size, "number", number);
		Box(Obj("NextRoadCollider", road), 12, 4, 1, true);
		return Runtime.Prefab(road);
	}

	static void Game()
	{
		GameObject manager = Obj("GameManager");
		// The player is created early because both cameras, the generators and CarControl refer to
		// it.
		GameObject player = Obj("Player", null, 0, 0.52f, 0);
		player.tag = "Player";
		GameObject ui = UIRoot();

		GameObject startObj = Obj("StartObj", ui);
		Label("StartLable", startObj);
		Add<UISprite>(Obj("Bg", startObj));

		GameObject hud = Obj("HUD", ui);
		GameObject pause = Obj("Pause", ui, active: false);
		GameObject buyItem = Obj("BuyItem", ui, active: false);
		GameObject dialog = Obj("MissionDialog", ui, active: false);
		// The banner stays active, 40 pixels below the centre.
		GameObject banner = Obj("Achievement", ui, 0, -40);
		UILabel gas = Label("Gas", hud), lamp = Label("Lamp", hud), repair = Label("Repair", hud);

		GameObject camera1 = Obj("Camera1", null, 0, 3, -4);
		GameObject camera2 = Obj("Camera2", null, 0, 6, -7, false);
		camera1.tag = "MainCamera";
		// Both cameras are tilted 15° down. Their distance is minus their z, so 4 for Camera1 and
		// 7 for Camera2. Only Camera2 follows in x, and it starts inactive.
		foreach (GameObject cam in new[] { camera1, camera2 })
		{
			cam.transform.rotation = Quaternion.Euler(15, 0, 0);
			Add<Camera>(cam);
			Add<FollowCamera>(cam, "target", player, "followX", cam == camera2, "distance", -cam.transform.position.z);
		}

		GameObject roads = Obj("Roads");
		// As a child of the player, the road trigger moves with it.
		GameObject roadMaker = Obj("RoadTrigger", player);
		Box(roadMaker, 1, 1, 1, true);
		// roadPF and roadSize are parallel arrays: index 0 is the straight road with 70 and index
		// 1 the bridge with 50. They must stay in step with the sizes given to Road.
		Add<GenNextRoad>(roadMaker, "roadPF", new[] { Road("RoadStraight", 70, 5), Road("RoadBridge", 50, 3) },
			"roadSize", new float[] { 70, 50 }, "root", roads);

		GameObject enemies = Obj("EnemyGenerator", null, 0, 0.52f, 80);
		Transform[] spawns = new Transform[4];
		// The generator sits at x 0, so the spawn points' world x values are -3 + 2i, which is -3,
		// -1, 1 and 3, matching carPosX.
		for (int i = 0; i < 4; i++) spawns[i] = Obj("SpawnPoint" + (i + 1), enemies, -3 + 2 * i).transform;
		GenCarEnemy genCarEnemy = Add<GenCarEnemy>(enemies, "target", player,
			"carEnemyPF", new[] { EnemyCar("Taxi"), EnemyCar("Truck") }, "spawnPosition", spawns);

		GameObject magnet = Obj("Magnet");
		magnet.tag = "Magnetic";
		Box(magnet, 1, 1, 1, true);
		Add<RotateThis>(magnet);
		// The single coin and the magnet are each built here in the scene and handed to
		// Runtime.Prefab. The generator sits 60 ahead, and the enemy generator 80.
		GenCoin genCoin = Add<GenCoin>(Obj("CoinGenerator", null, 0, 0.52f, 60), "target", player, "coin", Runtime.Prefab(Coin()),
			"coinList", new[] { CoinPattern("CoinLine", new float[] { 0, 0, 0, 0, 0 }), CoinPattern("CoinZigzag", new float[] { -2, 0, 2, 0, -2 }) },
			"magneticPF", Runtime.Prefab(magnet));

		GameObject score = Obj("PassScore");
		Add<UILabel>(score, "text", "+10");
		Add<AddMoreScore>(score);
		GameObject crash = Obj("CrashEffect");
		Add<DestroyThisTimed>(crash, "destroyTime", 1f);

		GameObject[] carList = new GameObject[5], nitroList = new GameObject[5];
		// Entry i of nitroList is the Nitro child of car i, so the two arrays share indices.
		for (int i = 0; i < 5; i++)
		{
			carList[i] = Obj("Car" + (i + 1), player, active: false);
			nitroList[i] = Obj("Nitro", carList[i], active: false);
		}
		Box(player, 1.6f, 1, 3.6f);
		Add<Rigidbody>(player);
		Add<Animator>(player);
		// The gas, lamp and repair labels are the same objects BuyItemManager is given below.
		// lifeList is Life1 to Life3, inactive and with no text.
		CarControl carControl = Add<CarControl>(player, "carList", carList, "genCarEnemy", genCarEnemy, "genCoin", genCoin,
			"addMoreScoreText3d", Runtime.Prefab(score), "speedUpEffect", Obj("SpeedUpEffect", player, active: false),
			"collisionEffect", Runtime.Prefab(crash), "fogEffect", Obj("Fog", null, active: false),
			"scoreLable", Label("Score", hud), "speedLable", Label("Speed", hud), "gearLable", Label("Gear", hud),
			"coinLable", Label("Coin", hud), "speedBar", Add<UISlider>(Obj("SpeedBar", hud)),
			"kilometLable", Label("Kilomet", hud, x: 220, y: -118), "speedUp", Add<UISprite>(Obj("SpeedUp", hud)),
			"repairLable", repair, "gasLable", gas, "lampLable", lamp,
			"nitroList", nitroList, "lifeList", Row(hud, "Life", 3, false));

		// _Cam lists Camera1 first, then Camera2. The BuyItemManager is added inline, and its
		// component is the field's value.
		GamePlay2DManager play = Add<GamePlay2DManager>(hud, "_PauseScene", pause, "_Cam", new[] { camera1, camera2 },
			"buyItemDialog", Add<BuyItemManager>(buyItem, "gasLable", gas, "lampLable", lamp));
		Label("Text", buyItem, "Buy one for 500 coins?");

		Add<PauseManager>(pause, "_PausePrefab", pause, "_SoundOnBG", Obj("BgSoundOn", pause), "_SoundOnLable", Label("SoundOnLable", pause, "Sound ON").gameObject,
			"_SoundOffBG", Obj("BgSoundOff", pause, active: false), "_SoundOffLable", Label("SoundOffLable", pause, "Sound OFF", false).gameObject);

		GameObject[] gameOver = new GameObject[3];
		string[] panels = { "GameOverClassic", "GameOverMissionComplete", "GameOverMissionIncomplete" };
		for (int i = 0; i < 3; i++)
		{
			// Index 0, 1 and 2 are the classic, mission complete and mission incomplete panels, in
			// the order GameManager takes them. Each one has its own inactive PopUpRepair.
			gameOver[i] = Obj(panels[i], ui, active: false);
			GameObject popup = Obj("PopUpRepair", gameOver[i], active: false);
			Add<GameOverManager>(gameOver[i], "_GameOverScene", gameOver[i], "carControl", carControl,
				"_YourScore", Label("YourScore", gameOver[i]), "_BestScore", Label("Seconds", gameOver[i]), "_Coin", Label("Coins", gameOver[i]),
				"_PopUpPrepair", popup, "_LableTextCoin", Label("TextCoin", popup));
		}

		// GameManager takes the player's CarControl, so it has to be made after it.
		GameManager gm = Add<GameManager>(manager, "gameOverClassicUI", gameOver[0], "gameOverMissionCPUI", gameOver[1],
			"gameOverMissionICPUI", gameOver[2], "missionDialog", dialog, "player", carControl);
		Add<MissionDialogManager>(dialog, "gm", gm);
		Add<MissionManager>(manager, "gm", gm, "player", carControl, "missionLable", Label("Mission", dialog),
			"missionBonusLable", Label("Bonus", dialog), "gamePlay2DManager", play);
		Add<AchievementManager>(manager, "gm", gm, "player", carControl, "achievementDialog", banner,
			"achievementNameLbl", Label("AchievementName", banner), "gamePlay2DManager", play);
		// CarControl and GenCarEnemy were added before GameManager existed, so their gameManager
		// fields are filled in now with Set.
		Set(carControl, "gameManager", gm);
		Set(genCarEnemy, "gameManager", gm);
	}
}
