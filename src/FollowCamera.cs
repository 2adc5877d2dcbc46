/*
 * Keeps the camera distance units behind the target on z while keeping its own height, and also
 * its own x unless followX is set. Start places it at once, and Update repeats this while isFollow
 * is true. CarControl clears isFollow on a fatal crash, so the camera stays still while the car is
 * thrown.
 */
using UnityEngine;

/// <summary>
/// Follow camera.
/// </summary>
public class FollowCamera:MonoBehaviour
{
	[SerializeField]
	private GameObject target;
	
	[SerializeField]
	private bool followX;
	
	[SerializeField]
	private float distance=4;

	public bool isFollow=true;
	
	void Start()
	{
		if(followX)
		{
			transform.position=new Vector3(target.transform.position.x,transform.position.y,
			                               target.transform.position.z-distance);
		}
		else
		{
			transform.position=new Vector3(transform.position.x,transform.position.y,
			                               target.transform.position.z-distance);
		}
		
	}
	void Update()
	{
		
		if(isFollow)
		{
			if(followX)
			{
				transform.position=new Vector3(target.transform.position.x,transform.position.y,
				                               target.transform.position.z-distance);
			}
			else
			{
				transform.position=new Vector3(transform.position.x,transform.position.y,
				                               target.transform.position.z-distance);
			}
		}
		
	}
}
