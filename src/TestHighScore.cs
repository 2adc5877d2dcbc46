/*
 * Reads, checks and saves a high-score table stored as encrypted JSON whose entries hold a name at
 * element 0 and a score at element 1. CheckHighScore leaves in the shared index field the slot a
 * new score should take. SaveHighScore writes into that slot, so it needs a prior CheckHighScore
 * that returned true.
 */
using UnityEngine;

public class TestHighScore : MonoBehaviour {

	readonly string HIGH_SCORE = Define.HIGH_SCORE;
	readonly string DEFAULT_DATA = Define.DEFAULT_HIGH_SCORE;
	int index;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	void GetHighScore(){
		JSONObject dataHighScore = new JSONObject(PlayerPrefEncryption.GetString(HIGH_SCORE,DEFAULT_DATA));
		for (int i = 0; i < dataHighScore.list.Count; i++) {
				JSONObject items = dataHighScore.list[i];
				Debug.Log(items[0].str + " "+ items[1].n);
		}
	}

	bool CheckHighScore(int score){
		JSONObject dataHighScore = new JSONObject(PlayerPrefEncryption.GetString(HIGH_SCORE,DEFAULT_DATA));
		bool check = false;
		// Scanning backwards leaves index at the highest-ranked score that is beaten. For [500,
		// 300, 100] and 350, index goes 2, then 1.
		for (int i = dataHighScore.list.Count-1; i >= 0; i--) {
			if(score > dataHighScore[i][1].n){
				check = true;
				index = i;
			}
		}

		if(check)
			return true;
		else
			return false;
	}

	void SaveHighScore(int score){
		JSONObject dataHighScore = new JSONObject(PlayerPrefEncryption.GetString(HIGH_SCORE,DEFAULT_DATA));
		float temp_score = dataHighScore[index][1].n;
		// Moves scores down one place from index onward and drops the last one, leaving names in
		// place. For [500, 300, 100], index 1 and 350, the result is [500, 350, 300].
		for (int i = index+1; i < dataHighScore.list.Count; i++) {
			float next_score = dataHighScore[i][1].n;
			dataHighScore[i][1].n = temp_score;
			temp_score = next_score;
		}
		dataHighScore[index][1].n = score;
		PlayerPrefEncryption.SetString(HIGH_SCORE, dataHighScore.ToString());
		
		Debug.Log("index "+index+" score "+dataHighScore);
	}
}
