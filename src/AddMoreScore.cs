/*
 * Makes an object rise at speed units per second while keeping the Player object's z and facing
 * the same way as the main camera. It destroys itself timeToDestroy seconds after Start.
 */
using UnityEngine;

public class AddMoreScore : MonoBehaviour
{
    GameObject player;
    public float speed = 10.0f;
	float timeStart;
    public float timeToDestroy = 1.0f;
    // Use this for initialization
    void Start()
    {
		 player = GameObject.Find("Player");		
		 timeStart = Time.time;
    }
    // Update is called once per frame

    void Update()
    {
		transform.position = new Vector3(	transform.position.x,
                                            transform.position.y + speed * Time.deltaTime,
                                            player.transform.position.z);
		transform.rotation = Camera.main.transform.rotation;
		
		if(Time.time - timeStart >= timeToDestroy)
		{
			Destroy(gameObject);
		}
    }
}
