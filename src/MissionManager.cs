/*
 * Outside classic mode, picks the first mission not yet achieved, shows its description and
 * reward, and checks its goal on every PLAY frame. CheckDoMission maps mission ids to kinds of
 * goal. Once a goal is met, SaveData pays the reward, ends the game as a completed mission and
 * stores the mission as achieved.
 */
using UnityEngine;

public class MissionManager : MonoBehaviour {

	[SerializeField]
	private GameManager gm;
	[SerializeField]
	private CarControl player;
	[SerializeField]
	private UILabel missionLable;
	[SerializeField]
	private UILabel missionBonusLable;
	[SerializeField]
	private GamePlay2DManager gamePlay2DManager;

	private JSONObject missionData;
	private int missionId;

	private string gameMode = string.Empty;

	// Use this for initialization
	void Start () {
		gameMode = PlayerPrefEncryption.GetString(Define.MODEGAME);
		if(!gameMode.Equals("classic")){
			CheckMissionId();
			// missionId stays 0 when every mission is achieved, and CheckDoMission has no case for
			// 0, so no goal is checked.
			if(missionId == 0) return;
			missionLable.text = missionData[missionId.ToString()]["decription"].str;
			missionBonusLable.text = "Bonus " + missionData[missionId.ToString()]["reward"].n.ToString();
			Debug.Log("Mission id " + missionId);
			Debug.Log("Description " + missionData[missionId.ToString()]["decription"]);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(gm.gameState == GameState.PLAY && !gameMode.Equals("classic")){
			CheckDoMission();
		}
	}

	private void CheckMissionId(){
		// Saved mission data, when present, replaces Define.DEFAULT_MISSION_DATA entirely, so
		// edits there only reach players with no saved data.
		missionData = new JSONObject(PlayerPrefEncryption.GetString(Define.MISSION_DATA, Define.DEFAULT_MISSION_DATA), false);
		// Entries are read by position here but by the key missionId.ToString() elsewhere. The two
		// agree only while the entry at position i has the key i+1.
		for(int i=0;i<missionData.list.Count;i++){
			if(missionData[i]["achieved"].n == 0){
				missionId = i+1;
				break;
			}
		}
	}

	private void CheckDoMission(){
		// Ids above 19 match no case and check nothing.
		switch(missionId){
			case 1:
				SmoothSpeed();
				break;
			case 2:
				RunMaxSpeed();
				break;
			case 3:
				SmoothSpeed();
				break;
			case 4:
				CoinCollector();
				break;
			case 5:
				Passing();
				break;
			case 6:
				RunMaxSpeed();
				break;
			case 7:
				UserSpeedUpItem();
				break;
			case 8:
				Passing();
				break;
			case 9:
				RunMaxSpeed();
				break;
			case 10:
				CoinCollector();
				break;
			case 11:
				Passing();
				break;
			case 12:
				CoinCollector();
				break;
			case 13:
				LongJourney();
				break;
			case 14:
				CoinCollector();
				break;
			case 15:
				LongJourney();
				break;
			case 16:
				RunMaxSpeed();
				break;
			case 17:
				LongJourney();
				break;
			case 18:
				LongJourney();
				break;
			case 19:
				LongJourney();
				break;
		}
	}

	private void SaveData(){
		// The reward goes into player.coin before the state turns to GAMEOVER, so GameManager's
		// game-over step adds it to the saved coin total.
		player.coin += (int)missionData[missionId.ToString()]["reward"].n;
		// This must be set before GAMEOVER so that GameManager shows the completed-mission panel.
		gm.isMissionComplete = true;
		gm.gameState = GameState.GAMEOVER;
		player.gameObject.GetComponent<Animator>().enabled = false;
		Camera.main.GetComponent<FollowCamera>().isFollow = false;
		missionData[missionId.ToString()]["achieved"].n = 1;
		PlayerPrefEncryption.SetString(Define.MISSION_DATA, missionData.ToString());
	}

	private void SmoothSpeed(){
		// overTime minus startTime is the seconds played, so a value of 30 is met after 30 seconds
		// of PLAY.
		if(gm.overTime - gm.startTime >= missionData[missionId.ToString()]["value"].n
		   && missionData[missionId.ToString()]["achieved"].n == 0){
			SaveData();
		}
	}

	private void RunMaxSpeed(){
		if((player.overTimeRunMaxSpeed - player.startTimeRunMaxSpeed) >= missionData[missionId.ToString()]["value"].n
		   && missionData[missionId.ToString()]["achieved"].n == 0){
			SaveData();
		}
	}

	private void CoinCollector(){
		if(player.coin >= missionData[missionId.ToString()]["value"].n
		   && missionData[missionId.ToString()]["achieved"].n == 0){
			SaveData();
		}
	}

	private void Passing(){
		if(player.numberPassingCar >= missionData[missionId.ToString()]["value"].n
		   && missionData[missionId.ToString()]["achieved"].n == 0){
			SaveData();
		}
	}

	private void LongJourney(){
		if(player.km >= missionData[missionId.ToString()]["value"].n
		   && missionData[missionId.ToString()]["achieved"].n == 0){
			SaveData();
		}
	}

	private void UserSpeedUpItem(){
		// This goal ignores "value" and is met as soon as isUseGas is true.
		if(gamePlay2DManager.isUseGas
		   && missionData[missionId.ToString()]["achieved"].n == 0){
			SaveData();
		}
	}
}
