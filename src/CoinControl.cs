/*
 * Spins a coin and removes it once it is 20 units behind the player. While the player's magnet is
 * active, the coin is instead pulled toward the player when within 8 units. Touching the
 * Player-tagged collider plays the coin sound, adds one to CarControl.coin and destroys the coin.
 */
using UnityEngine;

/// <summary>
/// Coin control.
/// </summary>
public class CoinControl:MonoBehaviour
{
	GameObject player;
	CarControl carControl;
	
	[SerializeField]
	private float moveSpeed=10;
	
	void Start()
	{
		player=GameObject.Find("Player");
		if(player!=null)
		{
			carControl=player.GetComponent<CarControl>();
		}
	}
	
	void Update()
	{
		
		
		if(carControl.isMagnetic)
		{
			MoveToPlayer();
		}
		else
		{
			transform.Rotate(0,60*Time.deltaTime,0);
			
			DestroyCoin();
		}
		
		
		
		
		
	}
	
	private void OnTriggerEnter(Collider other)
	{
		
		if(other.CompareTag("Player"))
		{
			GameObject.Find("SoundCoin").GetComponent<SoundCoin>().SoundEatCoin();
			carControl.coin++;
			Destroy(gameObject);
			
		}
	}
	
	private void DestroyCoin()
	{
		if(player!=null)
		{
			if(player.transform.position.z-transform.position.z>=20)
			{
				Destroy(gameObject);
			}
		}
	}
	private void MoveToPlayer()
	{
		if(Vector3.Distance(transform.position,player.transform.position)<=8f)
		{
			// Lerping by moveSpeed×deltaTime closes about a sixth of the gap each frame at 10
			// speed and 60 fps.
			transform.position=Vector3.Lerp(transform.position,player.transform.position,moveSpeed*Time.deltaTime);
		}
	}
}
