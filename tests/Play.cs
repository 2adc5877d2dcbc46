using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the start does, with saves in a file of the test's own, and drives it with
/// the start's commands.
/// </summary>
public abstract class Play : IDisposable
{
	readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

	protected Play()
	{
		PlayerPrefs.Path = prefs;
		Input.Steer(0);
		Levels.Start();
	}

	public void Dispose() { File.Delete(prefs); }

	protected static string Do(params string[] commands)
	{
		StringWriter output = new StringWriter();
		foreach (string c in commands) Program.Execute(c, output);
		return output.ToString();
	}

	protected static string Text(string path) { return GameObject.Find(path)?.GetComponent<UILabel>().text; }
	protected static bool Shown(string path) { return GameObject.Find(path) != null; }
	protected static T Script<T>(string path) where T : class { return GameObject.Find(path).GetComponent<T>(); }

	protected static object Field(object target, string name)
	{
		return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
	}

	protected static void SetField(object target, string name, object value)
	{
		target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	protected static int Coins
	{
		get { return PlayerPrefEncryption.GetInt(Define.COIN); }
		set { PlayerPrefEncryption.SetInt(Define.COIN, value); }
	}

	protected static bool Playing(string sound) { return Script<AudioSource>(sound).isPlaying; }

	// ---------- the game level ----------

	protected static CarControl Car { get { return Script<CarControl>("Player"); } }
	protected static GameManager Manager { get { return Script<GameManager>("GameManager"); } }

	/// <summary>From the title through the car store and mode select into the game level.</summary>
	protected static void StartGame(string mode, int car = 0)
	{
		Do("click Title OnClickButtonPlay");
		for (int i = 0; i < car; i++) Do("click Car OnClickBtnNext");
		if (car > 0) { Coins = 100000; Do("click Car OnClickBtnBuy"); }
		Do("click Car ClickBtnPlay", "click GameMode OnClickMode" + mode);
		Assert.Equal("game", Application.loadedLevelName);
	}

	/// <summary>Classic or mission run through its countdown, with no traffic or coins coming.</summary>
	protected static void Drive(string mode = "Classic", int car = 0)
	{
		StartGame(mode, car);
		Script<GenCarEnemy>("EnemyGenerator").enabled = false;
		Script<GenCoin>("CoinGenerator").enabled = false;
		if (mode == "Mission") Do("wait 0.1", "click MissionDialog OnPlayBtn");
		Do("wait 3.2");
		Assert.Equal(GameState.PLAY, Manager.gameState);
	}

	/// <summary>An enemy car from the generator's prefabs, placed at x, z.</summary>
	protected static GameObject Enemy(float x, float z)
	{
		GameObject[] prefabs = (GameObject[])Field(Script<GenCarEnemy>("EnemyGenerator"), "carEnemyPF");
		return (GameObject)UnityEngine.Object.Instantiate(prefabs[0], new Vector3(x, 0.52f, z), Quaternion.identity);
	}

	protected static void Crash()
	{
		Enemy(Car.transform.position.x, Car.transform.position.z + 3);
		Do("wait 0.1");
	}
}
