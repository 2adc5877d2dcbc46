/*
 * Unlocks achievements during a classic-mode run and shows each unlocked name in a sliding dialog.
 * Start loads the achievement table as JSON from PlayerPrefEncryption, passing
 * Define.DEFAULT_ACHIEVMENT_DATA as the fallback. Each PLAY frame, Update sends every
 * still-unachieved id through CheckAchievement to a checker. The checker compares a live game or
 * player value with the entry's "value", and on success SaveData marks the entry, persists the
 * table and queues the name. Update then drains that queue one name at a time through ShowDialog,
 * WaitDialog and HideDialog.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AchievementManager : MonoBehaviour
{
	[SerializeField]
	private GameManager gm;
	
	[SerializeField]
	private CarControl player;
	
	[SerializeField]
	private GameObject achievementDialog;
	[SerializeField]
	private UILabel achievementNameLbl;
	[SerializeField]
	private GamePlay2DManager gamePlay2DManager;
	
	/// <summary>
	/// Entries are keyed "1", "2", ... with name, value and achieved fields. The table stays null
	/// unless the mode is classic, which is why Update checks the mode before touching it.
	/// </summary>
	private JSONObject achievementData;
	private int achievementId;
	
	/// <summary>
	/// Names waiting to be shown. Index 0 is the name on screen, and HideDialog removes it only
	/// when the slide down has finished.
	/// </summary>
	private List<string> listAchievmentNameDone = new List<string>();
	private bool isShowDialog = false;
	private bool runHide = false;
	private bool runShow = false;
	
	private string gameMode = string.Empty;
	
	// Use this for initialization
	void Start ()
	{
		gameMode = PlayerPrefEncryption.GetString(Define.MODEGAME);
		if(gameMode.Equals("classic"))
		{
			achievementData = new JSONObject(PlayerPrefEncryption.
				GetString(Define.ACHIEVMENT_DATA,Define.DEFAULT_ACHIEVMENT_DATA), false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(gm.gameState == GameState.PLAY && gameMode.Equals("classic"))
		{
			// The loop reads entries by position i, but CheckAchievement looks them up by key i +
			// 1. The two line up only while entries keep the "1", "2", ... order of the default
			// table.
			for(int i = 0 ; i < achievementData.list.Count ; i++)
			{
				// Entries already at 1 are skipped. Because SaveData persists the flag, each
				// achievement is saved once and stays unlocked in later runs.
				if(achievementData[i]["achieved"].n == 0)
				{
					achievementId = i + 1;
					CheckAchievement(achievementId);					
				}
			}
			
			// The next queued name is picked only when no dialog is active, so several unlocks in
			// one frame are shown one after another.
			if(listAchievmentNameDone.Count > 0 && !isShowDialog)
			{
				achievementNameLbl.text = listAchievmentNameDone[0];
				isShowDialog = true;
			}
			
			if(isShowDialog)
			{
				ShowDialog();
				// runShow stops the 2-second timer from being started again on every frame the
				// dialog is up.
				if(!runShow)
				{
					runShow = true;
					StartCoroutine(WaitDialog());
				}
			}
			
			if(runHide)
			{
				HideDialog();
			}
		}
	}
	
	void CheckAchievement(int id)
	{
		switch(id)
		{
		case 1:
			SmoothSpeed(id);
			break;
		case 2:
			SmoothSpeed(id);
			break;
		case 3:
			SmoothSpeed(id);
			break;
		case 4:
			CoinCollector(id);
			break;
		case 5:
			Passing(id);
			break;
		case 6:
			LongJourney(id);
			break;
		case 7:
			LongJourney(id);
			break;
		case 8:
			LongJourney(id);
			break;
		case 9:
			LongJourney(id);
			break;
		case 10:
			LongJourney(id);
			break;
		case 11:
			Dead(id);
			break;
		case 12:
			UserMagneticItem(id);
			break;
		case 13:
			UserSpeedUpItem(id);
			break;
		case 14:
			UserLampItem(id);
			break;
		case 15:
			Passing(id);
			break;
		case 16:
			CoinCollector(id);
			break;
		case 17:
			CoinCollector(id);
			break;
		case 18:
			
			break;
		case 19:

			break;
		case 20:

			break;
		case 21:

			break;
		}
	}
	
	IEnumerator WaitDialog()
	{
		yield return new WaitForSeconds(2f);
		runHide = true;
	}
	
	void ShowDialog()
	{
		if(runHide)return;
		Vector3 localPosShow = new Vector3(0,25,0);
		// The dialog slides 3 units per second along its own up axis, then snaps to y = 25 once it
		// reaches or passes that height.
		if(achievementDialog.transform.localPosition.y < 25)
		{
			achievementDialog.transform.Translate(Vector3.up * 3f * Time.deltaTime);	
		}
		else
		{			
			achievementDialog.transform.localPosition = localPosShow;
		}
	}
	
	void HideDialog()
	{
		Vector3 localPosHide = new Vector3(0,-40,0);
		// The dialog slides down until y is at or below -40. It then snaps there, removes the
		// shown name and clears all three flags so Update can pick the next name.
		if(achievementDialog.transform.localPosition.y > -40)
		{
			
			achievementDialog.transform.Translate(Vector3.down * 3f * Time.deltaTime);	
		}
		else
		{
			achievementDialog.transform.localPosition = localPosHide;
			listAchievmentNameDone.RemoveAt(0);
			isShowDialog = false;	
			runShow = false;
			runHide = false;			
		}
	}
	void SaveData(int id)
	{
		Debug.Log("id "+id+" name "+achievementData[id.ToString()]["name"].str);
		achievementData[id.ToString()]["achieved"].n = 1;
		PlayerPrefEncryption.SetString(Define.ACHIEVMENT_DATA,achievementData.ToString());
		listAchievmentNameDone.Add(achievementData[id.ToString()]["name"].str);
	}
	
	void SmoothSpeed(int id)
	{
		// Compares elapsed run time with the entry's threshold. For example, with gm.startTime 10
		// and gm.overTime 72, the elapsed 62 is at least 60 and unlocks id 2, but not id 3, whose
		// value is 90.
		if ((gm.overTime - gm.startTime >= achievementData[id.ToString()]["value"].n) && 
			achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);
		}		
	}
	
	void RunMaxSpeed(int id)
	{
		if((player.overTimeRunMaxSpeed - player.startTimeRunMaxSpeed >= achievementData[id.ToString()]["value"].n) && 
			achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);
		}
	}
	
	void CoinCollector(int id)
	{
		if((player.coin >= achievementData[id.ToString()]["value"].n) && 
			achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);
		}
	}
	
	void Passing(int id)
	{
		if((player.numberPassingCar >= achievementData[id.ToString()]["value"].n) && 
			achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);
		}
	}
	
	void LongJourney(int id)
	{
		if((player.km >= achievementData[id.ToString()]["value"].n) && 
			achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);
		}
	}
	
	void UserSpeedUpItem(int id)
	{
		if(gamePlay2DManager.isUseGas && achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);			
		}
	}
	
	void UserLampItem(int id)
	{
		if(gamePlay2DManager.isUseLamp && achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);			
		}	
	}
	
	void UserMagneticItem(int id)
	{
		if(player.isMagnetic && achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);
		}
	}
	
	void Dead(int id)
	{
		if(player.isDead && achievementData[id.ToString()]["achieved"].n == 0)
		{
			SaveData(id);
		}
	}
}
