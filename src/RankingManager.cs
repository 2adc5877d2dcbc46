using UnityEngine;

public class RankingManager : MonoBehaviour
{
	[SerializeField]
	private GameObject _TitleScene;
	[SerializeField]
	private GameObject _RankingScene;

	[SerializeField]
	private SoundButton _SoundButton;
	[SerializeField]
	private GameObject _AnchorRank;

	// Use this for initialization
	void Start ()
	{
		int number = 0;
		// Ranking is a JSON object keyed "1" to "10", each value a [label, score] pair. The
		// default table is used only when nothing has been saved.
		JSONObject jsonObject = new JSONObject (PlayerPrefEncryption.GetString (Constants.RANK, Define.DEFAULT_HIGH_SCORE), false);

		// One row per entry, in list order; number is the 1-based row index.
		foreach (JSONObject item in jsonObject.list) {
			number++;
			
			GameObject rankPrefabs = Instantiate (Resources.Load ("RankPre")) as GameObject;
			rankPrefabs.transform.parent = _AnchorRank.transform;
			rankPrefabs.name = "rank_" + number;
			// Rows step down 25 units from y = 30: row 1 at 5, row 2 at -20, row 10 at -220.
			rankPrefabs.transform.localPosition = new Vector3 (0, 30 + (-25) * number, 0);
			// Rows take the anchor's scale.
			rankPrefabs.transform.localScale = _AnchorRank.transform.localScale;
			
			string label_name = item [0].str;
			// The score is read as a number and shown through float.ToString.
			float tempValue = item [1].n;
			
			
			
			//get component from anchor
			rankPrefabs.GetComponent<DisplayRankScene> ().DisplayRank (label_name, tempValue.ToString ());
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	private void OnClickBtnBack ()
	{
		_SoundButton.SoundClickButton ();
		_TitleScene.SetActive (true);
		_RankingScene.SetActive (false);
	}

}
