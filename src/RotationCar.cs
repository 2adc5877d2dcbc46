using UnityEngine;

public class RotationCar : MonoBehaviour {
	[SerializeField] private GameObject carList;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		carList.transform.localPosition = new Vector3 (0.1f, 2.7f, 2f);
		carList.transform.Rotate (0,20*Time.deltaTime,0);
	}
}
