using UnityEngine;

public class DestroyThisTimed : MonoBehaviour {

	public float destroyTime = 5f;

	// Use this for initialization
	void Start () {
		// The object is destroyed destroyTime seconds after Start; later changes to destroyTime
		// have no effect.
		Destroy(this.gameObject,destroyTime);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
