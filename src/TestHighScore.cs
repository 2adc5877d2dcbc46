using UnityEngine;

public class TestHighScore : MonoBehaviour {

	readonly string HIGH_SCORE = "000000x15";
	readonly string DEFAULT_DATA = "{\n\t\t\"1\":[\"1st\",10000],\n\t\t\"2\":[\"2nd\",5000],\n\t\t\"3\":[\"3rd\",1000],\n\t\t\"4\":[\"4th\",100],\n\t\t\"5\":[\"5th\",100],\n\t\t\"6\":[\"6th\",100],\n\t\t\"7\":[\"7th\",100],\n\t\t\"8\":[\"8th\",100],\n\t\t\"9\":[\"9th\",100],\n\t\t\"10\":[\"10th\",100],\n\t}";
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
