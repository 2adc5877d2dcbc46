using UnityEngine;

public class SoundManager : MonoBehaviour
{
	private static SoundManager instance = null;

	public static SoundManager Instance {
		get {
			return instance;
		}
	}

	/// <summary>
	/// The first instance becomes Instance and is kept across level loads. A later copy stays
	/// for its own level only, where the level's scripts use it, and does not replace Instance.
	/// </summary>
	private void Awake ()
	{
		//if the instance is not null, and it is not this...
		if (instance != null && instance != this) {
			return;
		}
		
		instance = this;
		DontDestroyOnLoad (this.gameObject);
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
