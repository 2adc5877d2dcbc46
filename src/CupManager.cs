/*
 * Fills the achievement list on start with seventeen items loaded from the ItemAchiv resource,
 * each parented to _Achive and given its index. Back returns to the title panel.
 */
using UnityEngine;

public class CupManager : MonoBehaviour {
	[SerializeField] private GameObject _CupPrefab;
	[SerializeField] private GameObject _Achive;
	[SerializeField] private GameObject _TitlePrefab;
	// Use this for initialization
	void Start () {

		for (int i = 0; i < 17; i++) 
		{
			GameObject itemAchive= Instantiate(Resources.Load ("ItemAchiv")) as GameObject;
			itemAchive.transform.parent = _Achive.transform;
			itemAchive.name ="itemAchive_"+i;
			// Rows stack downward 60 units apart, so item 3 sits at y -180.
			itemAchive.transform.localPosition = new Vector3(0,-60*i,0);
			itemAchive.transform.localScale = _Achive.transform.localScale;
			itemAchive.GetComponent<ItemAchiveDetail> ().OnDisplayItem (i);
		}

	}

	// Update is called once per frame
	void Update () {
	
	}

	private void OnClickBtnBack()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton>().SoundClickButton ();
		_CupPrefab.SetActive (false);
		_TitlePrefab.SetActive (true);
	}
}
