/*
 * Runs one race as a state machine polled every frame: classic mode starts a countdown straight
 * away, while other modes first show the mission dialog. WAITING counts down to PLAY, PLAY keeps
 * overTime current, and GAMEOVER fills the chosen result panel. Other components write gameState
 * and isMissionComplete directly. The WAITING and GAMEOVER branches repeat on every frame they
 * stay active, so their work is written to be repeatable.
 */
using UnityEngine;
using System.Collections;

public enum GameState
{
	INIT,
	WAITING,
	PLAY,
	GAMEOVER
}

public class GameManager : MonoBehaviour {

	public GameState gameState;

	public bool isMissionComplete = false;

	[SerializeField]
	private GameObject gameOverClassicUI;
	[SerializeField]
	private GameObject gameOverMissionCPUI;
	[SerializeField]
	private GameObject gameOverMissionICPUI;
	[SerializeField]
	private GameObject missionDialog;
	[SerializeField]
	private CarControl player;
	[HideInInspector]
	public float startTime;
	[HideInInspector]
	public float overTime;

	private string gameMode = string.Empty;

	private UILabel startLable;
	private UISprite startBG;
	public float waitTime = 0;
	public int repairSaveCoin;

	private int index = 0;

	private bool flagSaveScore = false;
	private bool isHighScore = false;

	// Use this for initialization
	void Start () {
		gameMode = PlayerPrefEncryption.GetString(Define.MODEGAME);

		startLable = GameObject.Find("StartObj/StartLable").GetComponent<UILabel>();
		startBG = GameObject.Find("StartObj/Bg").GetComponent<UISprite>();

		// In mission mode the state stays INIT until the mission dialog's play button sets WAITING
		// and waitTime.
		if(gameMode.Equals("classic")){
			waitTime = Time.time;
			gameState = GameState.WAITING;
		}else{
			gameState = GameState.INIT;
			missionDialog.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		CheckGameState();
	}

	/// <summary>
	/// Each call labels the current second from waitTime: at 0.4 s elapsed it shows "3", at 1.5 s
	/// "2" and at 2.2 s "1". A new call starts on each WAITING frame, which keeps the label
	/// current.
	/// </summary>
	IEnumerator RunWaitState(){
		if(Time.time - waitTime >= 2){
			startLable.text = "1";
		}else if(Time.time - waitTime >= 1){
			startLable.text = "2";
		}else if(Time.time - waitTime >= 0){
			startLable.text = "3";
		}
		
		yield return new WaitForSeconds(3);
		// Only the first of these coroutines, started on the first WAITING frame, ends the countdown.
		if(gameState != GameState.WAITING) yield break;
		
		gameState = GameState.PLAY;
		startTime = Time.time;
		startLable.enabled = false;
		startBG.enabled = false;
	}

	void CheckGameState ()
	{
		switch (gameState) {
			case GameState.WAITING:
				startLable.enabled = true;
				startBG.enabled = true;				
				StartCoroutine(RunWaitState());
				break;
			case GameState.PLAY:
				isHighScore = false;
				flagSaveScore = false;
				// Refreshed every PLAY frame, so at game over overTime minus startTime is the
				// seconds played.
				overTime = Time.time;
				break;
			case GameState.GAMEOVER:
				GameObject.Find("SoundCarSpeedNomal").GetComponent<SoundCarSpeedNomal>().SoundOffSpeedNomal();
				GameObject.Find("SoundCarSpeedUp").GetComponent<SoundCarSpeedUp>().SoundOffSpeedUp();

				GameOverManager gameOverUI = null;
				if(gameMode.Equals("classic")){
					gameOverUI = gameOverClassicUI.GetComponent<GameOverManager>();
					gameOverClassicUI.SetActive(true);
				}else{
					if(isMissionComplete){
						gameOverUI = gameOverMissionCPUI.GetComponent<GameOverManager>();
						gameOverMissionCPUI.SetActive(true);
					}else{
						gameOverUI = gameOverMissionICPUI.GetComponent<GameOverManager>();
						gameOverMissionICPUI.SetActive(true);
					}
				}

				// This runs on every GAMEOVER frame, and after the save a lower entry can still be
				// beaten (90 still beats 80). flagSaveScore keeps the score from being written
				// twice.
				if(CheckHighScore(player.score)){
					if(!flagSaveScore){
						SaveHighScore(player.score);
						flagSaveScore = true;
					}
				}

				gameOverUI._YourScore.text = player.score.ToString();
				if(isHighScore){
					gameOverUI._YourScore.text += " new";
				}
				gameOverUI._BestScore.text = ((int)(overTime - startTime)).ToString();
				gameOverUI._Coin.text = player.coin.ToString();
				// Adds the coins not yet added (since the start, or since a repair) to the saved coin
				// total, once per game over: repairSaveCoin then holds them all.
				PlayerPrefEncryption.SetInt(Define.COIN, 
				                            PlayerPrefEncryption.GetInt(Define.COIN, 0) + (player.coin - repairSaveCoin)
				                            );
				repairSaveCoin = player.coin;

				break;
		}
	}

	/// <summary>
	/// Expects entries sorted best first, with the score at element 1 of each entry. The loop runs
	/// upward from the last entry, so index ends at the best-ranked entry beaten: with [100, 80,
	/// 50] and a score of 90, index goes 2 then 1. isHighScore is set only when entry 0 is beaten
	/// and is cleared only on PLAY.
	/// </summary>
	private bool CheckHighScore(int score){
		JSONObject highscore = new JSONObject(PlayerPrefEncryption.GetString(Define.HIGH_SCORE, Define.DEFAULT_HIGH_SCORE), false);
		bool isEditScore = false;
		for(int i=highscore.list.Count-1;i>=0;i--){
			if(score > highscore[i][1].n){
				isEditScore = true;
				index = i;

				if(index == 0){
					isHighScore = true;
				}
			}
		}

		if(isEditScore){
			return true;
		}

		return false;
	}

	/// <summary>
	/// Shifts the scores from index down one place, dropping the last, then writes the new score:
	/// [100, 80, 50] with index 1 and 90 gives [100, 90, 80]. Only element 1 of each entry moves.
	/// </summary>
	private void SaveHighScore(int score){
		JSONObject highscore = new JSONObject(PlayerPrefEncryption.GetString(Define.HIGH_SCORE, Define.DEFAULT_HIGH_SCORE), false);
		float tmpScore = highscore[index][1].n;
		for(int i=index+1;i<highscore.list.Count;i++){
			float tmp = highscore[i][1].n;
			highscore[i][1].n = tmpScore;
			tmpScore = tmp;
		}
		highscore[index][1].n = score;

		PlayerPrefEncryption.SetString(Define.HIGH_SCORE, highscore.ToString());
	}
}
