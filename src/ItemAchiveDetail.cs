/*
 * Fills a panel with one achievement's name, description and value from the saved achievement
 * JSON, and shows the passed or not-passed background.
 */
using UnityEngine;

public class ItemAchiveDetail : MonoBehaviour {

	public UILabel _LaleName;
	public UILabel _LaleDecription;
	public UILabel _LaleValue;
	public GameObject _BGPass;
	public GameObject _BGNoPass;
	DataCupManager cupListData;

	public void OnDisplayItem(int numitem){
		// The whole list is read and parsed on every call, and numitem indexes the JSON array
		// directly.
		JSONObject dataAchiveJson = new JSONObject(PlayerPrefEncryption.GetString(Define.ACHIEVMENT_DATA,Define.DEFAULT_ACHIEVMENT_DATA));

		float achived = 0;
		_LaleName.text = dataAchiveJson[numitem]["name"].str;
		_LaleDecription.text = dataAchiveJson[numitem]["decription"].str;
		_LaleValue.text = dataAchiveJson[numitem]["value"].n.ToString();
 
		achived = dataAchiveJson[numitem]["achieved"].n;
		// Any nonzero achieved value counts as passed.
		if(achived == 0)
		{
			_BGNoPass.SetActive(true);
			_BGPass.SetActive(false);
		}
		else
		{
			_BGNoPass.SetActive(false);
			_BGPass.SetActive(true);
		}
	}
	void Update () {
	}
}
