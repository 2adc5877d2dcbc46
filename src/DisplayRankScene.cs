using UnityEngine;

public class DisplayRankScene : MonoBehaviour
{
	[SerializeField]
	private UILabel		_ScoreLable;
	
	[SerializeField]
	private UILabel		_rankLable;
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// Both strings are shown exactly as passed, with no formatting here.
	/// </summary>
	public void DisplayRank(string rank,string score)
	{
		_ScoreLable.text = score;		
		_rankLable.text = rank;
	}
}
