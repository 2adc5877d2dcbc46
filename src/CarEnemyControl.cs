/*
 * Moves a traffic car forward at a random speed and slows it behind other enemies found by three
 * forward rays. When canTurn is set, it starts moving sideways toward a random lane x once it is
 * within 25 units ahead of the player. Side rays pause that movement while another enemy is
 * alongside, x stays within the limits, and the car destroys itself once it is 20 units behind the
 * player.
 */
using UnityEngine;
using System;

/// <summary>
/// Car enemy control.
/// </summary>
public class CarEnemyControl:MonoBehaviour
{
	GameObject player;
	public float speed=15;
	
	public float speedMin=10;
	public float speedMax=20;
	
	public float speedTurn=10;
	
	public float turnPercent=5;
	
	public Vector2 carSize=new Vector2(0.8f,1.5f);
	
	public float[] carPosX;
	
	/// <summary>
	/// The random cruise speed, restored on any frame when no forward ray hits.
	/// </summary>
	private float currentSpeed;
	
	public float limitLeftPosX=-3;
	public float limitRightPosX=3;
	
	public bool canTurn;
	
	private bool isTurn;
	
	private bool isTurnDone;
	
	private float targetPosX;
	
	void Start()
	{
		player=GameObject.Find("Player");
		
		speed=UnityEngine.Random.Range(speedMin,speedMax);
		currentSpeed=speed;
		
		// carPosX must not be empty, because the lane is picked by a random index into it.
		targetPosX=carPosX[UnityEngine.Random.Range(0,carPosX.Length)];
	}
	
	void Update()
	{
		Move();
		
		CheckFront();
		
		if(canTurn)
		{
			SetTurn();
			if(isTurn&&isTurnDone==false)
			{
				Turn();
			}
		}
		
		transform.position=new Vector3(Mathf.Clamp(transform.position.x,limitLeftPosX,limitRightPosX),transform.position.y,transform.position.z);
		
		DestroyCar();
		
		
	}
	private void Move()
	{
		transform.Translate(Vector3.forward*(speed/3)*Time.deltaTime);
	}
	private void SetTurn()
	{
		if(!isTurn)
		{      
			// Latches once the car is within 25 units ahead; for example, an enemy at z 130 with
			// the player at 108 is 22 ahead, so the turn starts.
			if(transform.position.z-player.transform.position.z<=25)
			{
				isTurn=true;
			}
		}
	}
	private void CheckFront()
	{
		// Rays start carSize.y+0.5 ahead of the centre, at the centre and ±carSize.x, and are 10
		// long. Only the first ray that hits is used, and only an Enemy tag slows the car.
		Debug.DrawRay(new Vector3(transform.position.x,transform.position.y,transform.position.z+carSize.y+0.5f),Vector3.forward*10,Color.red);
		Debug.DrawRay(new Vector3(transform.position.x+carSize.x,transform.position.y,transform.position.z+carSize.y+0.5f),Vector3.forward*10,Color.red);
		Debug.DrawRay(new Vector3(transform.position.x-carSize.x,transform.position.y,transform.position.z+carSize.y+0.5f),Vector3.forward*10,Color.red);
		RaycastHit hit;
		if(Physics.Raycast(new Vector3(transform.position.x,transform.position.y,transform.position.z+carSize.y+0.5f),Vector3.forward,out hit,10))
		{
			SpeedDownOrStop(hit);
		}
		else if(Physics.Raycast(new Vector3(transform.position.x+carSize.x,transform.position.y,transform.position.z+carSize.y+0.5f),Vector3.forward,out hit,10))
		{
			SpeedDownOrStop(hit);
		}
		else if(Physics.Raycast(new Vector3(transform.position.x-carSize.x,transform.position.y,transform.position.z+carSize.y+0.5f),Vector3.forward,out hit,10))
		{
			SpeedDownOrStop(hit);
		}
		else
		{
			// With nothing ahead, the car returns to its cruise speed.
			speed=currentSpeed;
		}
	}
	
	/// <param name="hit">Hit.</param>
	private void SpeedDownOrStop(RaycastHit hit)
	{
		if(hit.transform.CompareTag("Enemy"))
		{
			if(Vector3.Distance(transform.position,hit.transform.position)<5)
			{
				// Speed drops by 5 on every frame the ray hits, down to speedMin; for example, 18
				// becomes 13 and then 10 when the minimum is 10.
				speed=speed-5;
				
				// A 30% chance to pick a new lane; clearing both flags lets SetTurn and Turn start
				// over.
				if(UnityEngine.Random.Range(0,100)>=70)
				{
					targetPosX=carPosX[UnityEngine.Random.Range(0,carPosX.Length)];
					isTurnDone=false;
					isTurn=false;
				}
				
				if(speed<speedMin)
				{
					speed=speedMin;
				}
			}
			else if(Vector3.Distance(transform.position,hit.transform.position)<=0.5f&&Vector3.Distance(transform.position,hit.transform.position)>=0)
			{
				speed=0;
			}
		}
	}
	
	/// <returns><c>true</c>, if left was checked, <c>false</c> otherwise.</returns>
	private bool CheckLeft()
	{
		RaycastHit hit;
		// Three leftward rays of length 3 from the centre, rear and front; only the first ray that
		// hits anything is checked for an Enemy tag. CheckRight mirrors this.
		if(Physics.Raycast(transform.position,Vector3.left,out hit,3))
		{
			if(hit.transform.CompareTag("Enemy"))
			{
				return true;
			}
		}
		else if(Physics.Raycast(new Vector3(transform.position.x,transform.position.y,transform.position.z-carSize.y),Vector3.left,out hit,3))
		{
			if(hit.transform.CompareTag("Enemy"))
			{
				return true;
			}
		}
		else if(Physics.Raycast(new Vector3(transform.position.x,transform.position.y,transform.position.z+carSize.y),Vector3.left,out hit,3))
		{
			if(hit.transform.CompareTag("Enemy"))
			{
				return true;
			}
		}
		return false;
	}
	
	/// <returns><c>true</c>, if right was checked, <c>false</c> otherwise.</returns>
	private bool  CheckRight()
	{
		RaycastHit hit;
		if(Physics.Raycast(transform.position,Vector3.right,out hit,3))
		{
			
			if(hit.transform.CompareTag("Enemy"))
			{
				return true;
			}
		}
		else if(Physics.Raycast(new Vector3(transform.position.x,transform.position.y,transform.position.z-carSize.y),Vector3.right,out hit,3))
		{
			if(hit.transform.CompareTag("Enemy"))
			{
				return true;
			}
		}
		else if(Physics.Raycast(new Vector3(transform.position.x,transform.position.y,transform.position.z+carSize.y),Vector3.right,out hit,3))
		{
			if(hit.transform.CompareTag("Enemy"))
			{
				return true;
			}
		}
		return false;
	}
	
	private void Turn()
	{
		if(!isTurnDone)
		{
			if(transform.position.x<targetPosX)
			{
				TurnRight();
				// Snapping to the target removes any overshoot from a long frame and ends the
				// turn. If x already equals the target, nothing moves.
				if(transform.position.x>=targetPosX)
				{
					isTurnDone=true;
					transform.position=new Vector3(targetPosX,transform.position.y,transform.position.z);
				}
			}
			else if(transform.position.x>targetPosX)
			{
				TurnLeft();
				if(transform.position.x<=targetPosX)
				{
					isTurnDone=true;
					transform.position=new Vector3(targetPosX,transform.position.y,transform.position.z);
				}
			}
		}
	}
	
	private void TurnLeft()
	{
		// When blocked, the car skips lateral movement this frame but keeps the turn pending.
		if(CheckLeft())
		{
			return;
		}
		transform.Translate(Vector3.left*speedTurn*Time.deltaTime);
	}
	
	private void TurnRight()
	{
		if(CheckRight())
		{
			return;
		}
		transform.Translate(Vector3.right*speedTurn*Time.deltaTime);
		
	}
	private void DestroyCar()
	{
		// Without a player found at Start, the car is never destroyed here.
		if(player!=null)
		{
			if(player.transform.position.z-transform.position.z>=20)
			{
				Destroy(gameObject);
			}
		}
	}
}
