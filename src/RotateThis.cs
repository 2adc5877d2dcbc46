using UnityEngine;

public class RotateThis : MonoBehaviour
{

	public float rotationSpeedX = 90f;
	public float rotationSpeedY;
	public float rotationSpeedZ;
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Speeds are degrees per second on each axis; multiplying by Time.deltaTime keeps the spin
		// rate independent of frame rate.
		transform.Rotate (new Vector3 (rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
	}
}
