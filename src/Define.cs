/*
 * Holds constants shared across the game: default JSON tables used when nothing is stored yet, and
 * keys for values kept through PlayerPrefEncryption. AchievementManager reads MODEGAME and
 * ACHIEVMENT_DATA with these keys and writes the achievement table back as a JSON string. The
 * entry keys and field names here must therefore match what its checkers look up.
 */
using UnityEngine;

public class Define
{
	/// <summary>
	/// Ten ranked entries keyed "1" to "10". Each is an array of a place label and a score, from
	/// 10000 for first down to 100 for fourth through tenth.
	/// </summary>
	public const string DEFAULT_HIGH_SCORE = @"{
		""1"":[""1st"",10000],
		""2"":[""2nd"",5000],
		""3"":[""3rd"",1000],
		""4"":[""4th"",100],
		""5"":[""5th"",100],
		""6"":[""6th"",100],
		""7"":[""7th"",100],
		""8"":[""8th"",100],
		""9"":[""9th"",100],
		""10"":[""10th"",100],
	}";
	/// <summary>
	/// Entries are keyed "1" to "21". AchievementManager maps these keys to ids in its switch and
	/// uses "value" as the threshold, "name" as the dialog text and "achieved" (0 or 1) as the
	/// unlock flag, so renumbering an entry changes which check it gets. Its Update pairs list
	/// position i with key i + 1, so entries must stay in this order. For example, id 16 has value
	/// 50 and is checked by CoinCollector, so it unlocks once player.coin reaches 50.
	/// </summary>
	public const string DEFAULT_ACHIEVMENT_DATA = @"{
		""1"":{
			""name"":""Smooth Speed 1"",
			""decription"":""Drive 30 seconds without accident"",
			""value"":30,
			""reward"":100,
			""achieved"":0
		},
		""2"":{
			""name"":""Smooth Speed 2"",
			""decription"":""Drive 60 seconds without accident"",
			""value"":60,
			""reward"":100,
			""achieved"":0
		},
		""3"":{
			""name"":""Smooth Speed 3"",
			""decription"":""Drive 90 seconds without accident"",
			""value"":90,
			""reward"":150,
			""achieved"":0
		},
		""4"":{
			""name"":""Coin Collector 1"",
			""decription"":""Collect 20 coins in game"",
			""value"":20,
			""reward"":100,
			""achieved"":0
		},
		""5"":{
			""name"":""I'm The Fastest"",
			""decription"":""Passing 20 cars in 1 game"",
			""value"":20,
			""reward"":100,
			""achieved"":0
		},
		""6"":{
			""name"":""Long Journey 1"",
			""decription"":""Drive 5km without accident in 1 game"",
			""value"":5,
			""reward"":100,
			""achieved"":0
		},
		""7"":{
			""name"":""Long Journey 2"",
			""decription"":""Drive 7km without accident in 1 game"",
			""value"":7,
			""reward"":100,
			""achieved"":0
		},
		""8"":{
			""name"":""Super Driver 1"",
			""decription"":""Drive 10km without accident in 1 game"",
			""value"":10,
			""reward"":100,
			""achieved"":0
		},
		""9"":{
			""name"":""Super Driver 2"",
			""decription"":""Drive 12km without accident in 1 game"",
			""value"":12,
			""reward"":100,
			""achieved"":0
		},
		""10"":{
			""name"":""Can't Stop"",
			""decription"":""Drive 15km without accident in 1 game"",
			""value"":15,
			""reward"":200,
			""achieved"":0
		},
		""11"":{
			""name"":""Now I Know"",
			""decription"":""First accident"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""12"":{
			""name"":""Magnetic"",
			""decription"":""Use Magnetic item first time"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""13"":{
			""name"":""No one can see me"",
			""decription"":""Use Transparent item first time"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""14"":{
			""name"":""I'm in urgent"",
			""decription"":""Use Priority item first time"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""15"":{
			""name"":""Passing Passing"",
			""decription"":""Pass 30 cars in 1 game"",
			""value"":30,
			""reward"":200,
			""achieved"":0
		},
		""16"":{
			""name"":""Coin Collector 2"",
			""decription"":""Collect 50 coins in game"",
			""value"":50,
			""reward"":100,
			""achieved"":0
		},
		""17"":{
			""name"":""Coin Collector 3"",
			""decription"":""Collect 70 coins in game"",
			""value"":70,
			""reward"":120,
			""achieved"":0
		},
		""18"":{
			""name"":""Loyalty"",
			""decription"":""Play 20 minutes in total"",
			""value"":20,
			""reward"":200,
			""achieved"":0
		},
		""19"":{
			""name"":""Good Spencer"",
			""decription"":""Spend 5000 coin in game"",
			""value"":5000,
			""reward"":1000,
			""achieved"":0
		},
		""20"":{
			""name"":""Coins Loading 1"",
			""decription"":""Spend 2$ for coins"",
			""value"":2,
			""reward"":2000,
			""achieved"":0
		},
		""21"":{
			""name"":""Coins Loading 2"",
			""decription"":""Spend 5$ for coins"",
			""value"":5,
			""reward"":5000,
			""achieved"":0
		},
	}";
	/// <summary>
	/// Uses the same entry layout as the achievement table, keyed "1" to "19", with its own order
	/// and thresholds. For example, entries "2", "6", "9" and "16" hold durations of 30, 40, 45 and
	/// 60 seconds at max speed.
	/// </summary>
	public const string DEFAULT_MISSION_DATA = @"{
		""1"":{
			""name"":""Smooth Speed 1"",
			""decription"":""Drive 30 seconds without accident"",
			""value"":30,
			""reward"":100,
			""achieved"":0
		},
        ""2"":{
			""name"":""King of Speed"",
			""decription"":""Drive 30 seconds at max speed"",
			""value"":30,
			""reward"":100,
			""achieved"":0
		},
		""3"":{
			""name"":""Smooth Speed 2"",
			""decription"":""Drive 60 seconds without accident"",
			""value"":60,
			""reward"":100,
			""achieved"":0
		},
		""4"":{
			""name"":""Coin Collector 1"",
			""decription"":""Collect 20 coins in game"",
			""value"":20,
			""reward"":100,
			""achieved"":0
		},
		""5"":{
			""name"":""I'm The Fastest"",
			""decription"":""Passing 20 cars in 1 game"",
			""value"":20,
			""reward"":100,
			""achieved"":0
		},
		""6"":{
			""name"":""King of Speed 2"",
			""decription"":""Drive 40 seconds at max speed"",
			""value"":40,
			""reward"":100,
			""achieved"":0
		},
		""7"":{
			""name"":""No one can see me"",
			""decription"":""Use SpeedUp item first time"",
			""value"":1,
			""reward"":100,
			""achieved"":0
		},
		""8"":{
			""name"":""Passing Passing"",
			""decription"":""Pass 30 cars in 1 game"",
			""value"":30,
			""reward"":100,
			""achieved"":0
		},
		""9"":{
			""name"":""King of Speed 3"",
			""decription"":""Drive 45 seconds at max speed"",
			""value"":45,
			""reward"":100,
			""achieved"":0
		},
		""10"":{
			""name"":""Coin Collector 2"",
			""decription"":""Collect 50 coins in game"",
			""value"":50,
			""reward"":100,
			""achieved"":0
		},
		""11"":{
			""name"":""Passing Passing 2"",
			""decription"":""Pass 50 cars in 1 game"",
			""value"":50,
			""reward"":120,
			""achieved"":0
		},
		""12"":{
			""name"":""Coin Collector 3"",
			""decription"":""Collect 80 coins"",
			""value"":80,
			""reward"":120,
			""achieved"":0
		},
		""13"":{
			""name"":""Long Journey 1"",
			""decription"":""Run 5km without accident in 1 game"",
			""value"":5,
			""reward"":120,
			""achieved"":0
		},
        ""14"":{
			""name"":""Coin Collector 4"",
			""decription"":""Collect 120 coins"",
			""value"":120,
			""reward"":120,
			""achieved"":0
		},
        ""15"":{
			""name"":""Long Journey 2"",
			""decription"":""Run 7km without accident in 1 game"",
			""value"":7,
			""reward"":200,
			""achieved"":0
		},
        ""16"":{
			""name"":""King of Speed 4"",
			""decription"":""Drive 60 seconds at max speed"",
			""value"":60,
			""reward"":200,
			""achieved"":0
		},
        ""17"":{
			""name"":""Super Driver 1"",
			""decription"":""Run 10km without accident in 1 game"",
			""value"":10,
			""reward"":200,
			""achieved"":0
		},
        ""18"":{
			""name"":""Super Driver 2"",
			""decription"":""Run 12km without accident in 1 game"",
			""value"":12,
			""reward"":200,
			""achieved"":0
		},
        ""19"":{
			""name"":""Can't Stop"",
			""decription"":""Run 15km without accident in 1 game"",
			""value"":15,
			""reward"":200,
			""achieved"":0
		},
	}";
	
	/// <summary>
	/// Storage keys for PlayerPrefEncryption. Each must stay distinct, since two constants with the
	/// same text would read and write the same stored value.
	/// </summary>
	public const string COIN = "0000000x1";
	public const string GAS_ITEM = "0000000x2";
	public const string REPAIR_ITEM = "0000000x3";
	public const string LAMP_ITEM = "0000000x4";
	public const string SOUND = "0000000x5";
	public const string MUSIC = "0000000x6";
	public const string CAR1 = "000000x7";
	public const string CAR2 = "000000x8";
	public const string CAR3 = "000000x9";
	public const string CAR4 = "000000x10";
	public const string CAR5 = "000000x11";
	public const string IDCAR = "000000x12";
	/// <summary>
	/// Key under which the mode string is stored. AchievementManager tracks achievements only when
	/// it reads "classic" here.
	/// </summary>
	public const string MODEGAME = "000000x13";
	public const string FROMPLAY = "000000x14";
	public const string HIGH_SCORE = "000000x15";
	public const string MISSION_DATA = "000000x16";
	/// <summary>
	/// Key for the whole achievement table as JSON text. AchievementManager passes
	/// DEFAULT_ACHIEVMENT_DATA as the fallback when reading it, and SaveData rewrites it after
	/// every unlock.
	/// </summary>
	public const string ACHIEVMENT_DATA = "000000x17";
}
