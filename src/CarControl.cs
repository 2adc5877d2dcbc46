/*
 * Drives the player's car each frame. Holding the mouse raises speed by one unit per car-specific
 * interval up to maxSpeed, releasing lowers it toward minSpeed, and an active speed item holds it
 * at speedOfSpeedItem. Speed sets the gear. Forward distance, z times 1.5, awards score scaled by
 * gear, raises the speed band at fixed distances and slides in a kilometre banner. Car stats and
 * lives come from CarListData using the saved car id. Enemy hits use up lives, and at zero the car
 * is thrown and the state becomes GAMEOVER two seconds later.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Car control.
/// </summary>
public class CarControl:MonoBehaviour
{	
	[SerializeField]
	GameObject[] carList;
	/// <summary>
	/// Index into carList and nitroList, so the saved id must be within both arrays.
	/// </summary>
	int carId;

	public int score;
	[SerializeField]
	private GameManager gameManager;

	/// <summary>
	/// Move advances z by speed/3 per second, so a speed of 60 covers 20 units per second.
	/// </summary>
	public float speed=1;

	/// <summary>
	/// CheckSpeedUp raises both bounds by 20 at each distance threshold, and the gear and speed bar
	/// follow the moving band.
	/// </summary>
	public float minSpeed=60;
	public float maxSpeed=110;
	/// <summary>
	/// Seconds between one-unit speed steps; GetCarInfo replaces them with the selected car's
	/// values.
	/// </summary>
	public float timeSpeedUpFactor=0.1f;
	public float timeSpeedDownFactor=0.03f;
	public float turnFactor=30;

	[SerializeField]
	private GenCarEnemy genCarEnemy;
	
	[SerializeField]
	private GenCoin genCoin;
	
	public int gear=1;
	
	public int life=1;
	[SerializeField]
	private GameObject addMoreScoreText3d;
	public GameObject speedUpEffect;
	public GameObject collisionEffect;
	public GameObject fogEffect;
	
	public int coin;
	public bool isDead;
	public bool isMagnetic;
	
	
	
	[SerializeField]
	private UILabel scoreLable;
	
	[SerializeField]
	private UILabel speedLable;
	
	[SerializeField]
	private UILabel gearLable;
	
	[SerializeField]
	private UILabel coinLable;
	
	[SerializeField]
	private UISlider speedBar;
	
	/// <summary>
	/// Distances compared against currentDistance, crossed once each and in order, with
	/// speedUpIndex marking the next one.
	/// </summary>
	private int[] speedUpDistance={1500,2500,5000,9000};
	private int speedUpIndex;

	[SerializeField]
	private UILabel kilometLable;

	[HideInInspector]
	public int km=0;
	private float kmCheckPoint;
	private bool isShowEventKm=false;
	
	[SerializeField]
	private UISprite speedUp;
	
	
	/// <summary>
	/// Set when the mouse is pressed or released, then reset at every speed step, so it times the
	/// gap since the last step.
	/// </summary>
	private float startMouseDownTime;
	private bool isMouseDown;
	private Animator anim;
	
	
	public UILabel repairLable;
	public UILabel gasLable;
	public UILabel lampLable;
	private CarListData carListData=new CarListData();

	[SerializeField]
	GameObject[] nitroList;

	[SerializeField]
	GameObject[] lifeList;
	
	
	void Start()
	{
		GetCarInfo();
		
		repairLable.text=PlayerPrefEncryption.GetInt(Define.REPAIR_ITEM,0).ToString();
		gasLable.text=PlayerPrefEncryption.GetInt(Define.GAS_ITEM,0).ToString();
		lampLable.text=PlayerPrefEncryption.GetInt(Define.LAMP_ITEM,0).ToString();
		
		anim=GetComponent<Animator>();
		
		// The sound objects are looked up by name, so the scene must contain them; the normal
		// engine sound starts and the speed-up sound is off.
		sound_speedup = GameObject.Find("SoundCarSpeedUp");
		sound_speednomal = GameObject.Find("SoundCarSpeedNomal");
		sound_speednomal.GetComponent<SoundCarSpeedNomal>().SoundSpeedNomal();
		sound_speedup.GetComponent<SoundCarSpeedUp>().SoundOffSpeedUp();
		isMagnetic=false;
	}
	
	/// <summary>
	/// Gets the car info.
	/// </summary>
	private void GetCarInfo()
	{
		carId=PlayerPrefEncryption.GetInt(Define.IDCAR,0);

		carList[carId].SetActive(true);
		
		// Stability becomes the life count; for example, car id 3 has stability 3, which lights
		// three life icons, so lifeList needs at least that many entries.
		life=carListData.GetCarData(carId).stability;

		timeSpeedDownFactor=carListData.GetCarData(carId).timeSpeedDownFactor;
		timeSpeedUpFactor=carListData.GetCarData(carId).timeSpeedUpFactor;
		turnFactor=carListData.GetCarData(carId).turnFactor;
		// Icons are only switched on here, so calling this from Repair relights those hidden by
		// collisions.
		for(int i=0;i<life;i++)
		{
			lifeList[i].SetActive(true);
		}
	}
	
	/// <summary>
	/// Repair this instance.
	/// </summary>
	public void Repair()
	{
		// Restores the car after a fatal crash: lives return through GetCarInfo, animation and
		// camera follow come back on, the current coin count is stored in repairSaveCoin, and play
		// resumes.
		Time.timeScale=1;
		isDead=false;
		isMagnetic=false;
		anim.enabled=true;
		Camera.main.GetComponent<FollowCamera>().isFollow=true;
       gameManager.repairSaveCoin=coin;
		gameManager.gameState=GameState.PLAY;
		GetCarInfo();
		sound_speedup.GetComponent<SoundCarSpeedUp>().SoundOffSpeedUp();
		sound_speednomal.GetComponent<SoundCarSpeedNomal>().SoundSpeedNomal();
		
	}
	
	public IEnumerator WaitEndSpeedUpEffect()
	{
		yield return new WaitForSeconds(5f);
		speedUpEffect.SetActive(false);
		// Once the trigger flag is cleared, enemies hit the solid collider again, so collisions
		// cost lives.
		GetComponent<BoxCollider>().isTrigger=false;
		isUseSpeedItem=false;
		nitroList[carId].SetActive(false);
	}
	public bool isUseSpeedItem;
	public float speedOfSpeedItem=220;
	
	
	
	void Update()
	{
		CheckGear();
		CheckDistanceAndScore();
		CheckSpeedUp();
		ShowUI();
		CheckOneKm();
		
		
		// While a speed item is active, the mouse is ignored and every frame forces the item speed
		// and a trigger collider.
		if(isUseSpeedItem==false)
		{
			// A press only starts accelerating in PLAY, but a release clears isMouseDown in any
			// state.
			if(Input.GetKeyDown(KeyCode.Mouse0)&&gameManager.gameState==GameState.PLAY)
			{  sound_speednomal.GetComponent<SoundCarSpeedNomal>().SoundOffSpeedNomal();
				sound_speedup.GetComponent<SoundCarSpeedUp>().SoundSpeedUp();
				startMouseDownTime=Time.time;
				isMouseDown=true;
			}
			
			if(Input.GetKeyUp(KeyCode.Mouse0))
			{
				
				if(gameManager.gameState==GameState.PLAY)
				{
					GameObject.Find("SoundBrake").GetComponent<SoundBrake>().SoundCarBrake();
					GameObject.Find("SoundCarSpeedUp").GetComponent<SoundCarSpeedUp>().SoundOffSpeedUp();
					// The brake sound plays first, and the normal engine sound returns half a
					// second later.
					StartCoroutine(WaitBrakeSound());
				}
				startMouseDownTime=Time.time;
				isMouseDown=false;
			}
			
			if(isMouseDown)
			{
				SpeedUp();
			}
			else
			{
				SpeedDown();
			}
			
		}
		else
		{
			speedUpEffect.SetActive(true);
			// With a trigger collider, enemies raise OnTriggerEnter rather than OnCollisionEnter,
			// so no life is lost while the item lasts.
			GetComponent<BoxCollider>().isTrigger=true;
			speed=speedOfSpeedItem;
			nitroList[carId].SetActive(true);
		}
		
		
		
		
		
		
		
		// Resetting rotation and velocity every frame keeps physics pushes from building up; after
		// death this stops, so the crash force can throw the car.
		if(isDead==false&&gameManager.gameState!=GameState.GAMEOVER)
		{
			transform.rotation=Quaternion.Euler(0,0,0);
			
			
			GetComponent<Rigidbody>().velocity=Vector3.zero;

			Move();

			TurnLeftRight();
			
			
		}
		
	}

	private IEnumerator WaitBrakeSound()
	{
		yield return new WaitForSeconds(0.5f);
		// A life count of 0 means the car has crashed, so the normal engine sound stays off.
		if(life != 0)
		{
		sound_speednomal.GetComponent<SoundCarSpeedNomal>().SoundSpeedNomal();
		}
	}
	
	private IEnumerator WaitMagneticEffect()
	{
		yield return new WaitForSeconds(10f);
		isMagnetic=false;
	}
	
	[HideInInspector]
	public float startTimeRunMaxSpeed;

	[HideInInspector]
	public float overTimeRunMaxSpeed;
	
	private void OnTriggerEnter(Collider other)
	{
		if(other.transform.CompareTag("Pass"))
		{
			score+=10;
			// The score text appears at the passed car's x but at the player's height and depth.
			Vector3 pos=new Vector3(other.transform.position.x,transform.position.y,transform.position.z);
			Instantiate(addMoreScoreText3d,pos,Camera.main.transform.rotation);
			numberPassingCar++;
		}
		
		if(other.transform.CompareTag("Magnetic"))
		{
			isMagnetic=true;
			// A new magnet restarts the ten seconds.
			StopCoroutine("WaitMagneticEffect");
			// Started by name because StopCoroutine with a string only stops coroutines that were
			// started with a string.
			StartCoroutine("WaitMagneticEffect");
			Destroy(other.gameObject);
		}
	}
	
	[HideInInspector]
	public int numberPassingCar;
	private GameObject sound_speedup;
	private GameObject sound_speednomal;
	
	
	
	
	/// <summary>
	/// OnCollisionEnter the specified other.
	/// </summary>
	/// <param name="other">Other.</param>
	private void OnCollisionEnter(Collision other)
	{
		if(isDead==false)
		{
			if(other.transform.CompareTag("Enemy"))
			{
				Instantiate(collisionEffect,other.contacts[0].point,Quaternion.identity);
				
				// Hides the highest lit icon first; with life 3, icon 2 goes off and life becomes
				// 2.
				lifeList[life-1].SetActive(false);
				life--;
				
				GameObject.Find("SoundCrash").GetComponent<SoundCrash>().SoundCarCrash();
				if(life==0)
				{
					isDead=true;
					anim.enabled=false;
					Camera.main.GetComponent<FollowCamera>().isFollow=false;
					ContactPoint contact=other.contacts[0];
					
					GetComponent<Rigidbody>().useGravity=true;
					sound_speedup.GetComponent<SoundCarSpeedUp>().SoundOffSpeedUp();
					sound_speednomal.GetComponent<SoundCarSpeedNomal>().SoundOffSpeedNomal();
					// The force scales with speed; at speed 60 it is (relativeVelocity + (1,1,1))
					// × 180000, applied at the contact point.
					GetComponent<Rigidbody>().AddForceAtPosition((other.relativeVelocity+Vector3.one)*3000*speed,contact.point);
					
					StartCoroutine(WaitToGameOver());
				}
			}
		}
		
	}
	
	private IEnumerator WaitToGameOver()
	{
		yield return new WaitForSeconds(2);
		gameManager.gameState=GameState.GAMEOVER;
	}
	
	private void Move()
	{
		
		GetComponent<Rigidbody>().velocity=Vector3.zero;
		// Pins the height at 0.52 so the car stays on the road while not dead.
		transform.position=new Vector3(transform.position.x,0.52f,transform.position.z);
		transform.Translate(Vector3.forward*(speed/3)*Time.deltaTime);
	}
	
	private bool isMaxSpeed;
	private void SpeedUp()
	{
		
		// One step per timeSpeedUpFactor seconds at most; at 0.1 s, going from 60 to 110 takes at
		// least five seconds.
		if(startMouseDownTime<=Time.time-timeSpeedUpFactor&&speed<maxSpeed)
		{
			startMouseDownTime=Time.time;
			speed=speed+1;
			nitroList[carId].SetActive(true);
		}
		
		// Latched once per hold, so startTimeRunMaxSpeed marks when the car reached max speed and
		// overTimeRunMaxSpeed keeps moving while the button is held.
		if(speed>=maxSpeed&&isMaxSpeed==false)
		{
			isMaxSpeed=true;
			speed=maxSpeed;
			startTimeRunMaxSpeed=Time.time;
			
		}
		
		if(isMaxSpeed)
		{
			overTimeRunMaxSpeed=Time.time;
		}
		
		
	}
	private void SpeedDown()
	{
		// Releasing clears the latch, so the next time max speed is reached a new start time is
		// recorded.
		if(isMaxSpeed)
		{
			isMaxSpeed=false;
		}
		
		if(startMouseDownTime<=Time.time-timeSpeedDownFactor&&speed>minSpeed)
		{
			startMouseDownTime=Time.time;
			speed=speed-1;
			nitroList[carId].SetActive(false);
		}
		
		// Catches the case where CheckSpeedUp has raised minSpeed above the current speed.
		if(speed<minSpeed)
		{
			speed=minSpeed;
		}
		
	}
	
	
	private void TurnLeftRight()
	{
		if(gameManager.gameState==GameState.PLAY)
		{
			
			if(Application.platform==RuntimePlatform.IPhonePlayer||
			   Application.platform==RuntimePlatform.Android)
			{
				
				Vector3 dir=Vector3.zero;
				// Tilt x becomes the right-hand movement, since translating left by
				// -acceleration.x moves right by acceleration.x.
				dir.x=Input.acceleration.y;
				dir.z=-Input.acceleration.x;
				
				// Caps the tilt vector at length 1, so sideways speed never exceeds turnFactor
				// units per second.
				if(dir.sqrMagnitude>1)
				{
					dir.Normalize();
				}
				
				// Near the ±4 edges the animator gets a neutral turn, so the car does not lean
				// against the clamp.
				if(transform.position.x>-4f&&transform.position.x<4f)
				{
					anim.SetFloat("Turn",Input.acceleration.x);
					
				}
				else
				{
					anim.SetFloat("Turn",0);
				}
				
				
				transform.Translate(Vector3.left*dir.z*turnFactor*Time.deltaTime);
				
				
			}
			
			float x=Input.GetAxis("Horizontal");
			
			if(x!=0)
			{
				if(transform.position.x>-4f&&transform.position.x<4f)
				{
					anim.SetFloat("Turn",x);       
				}
				else
				{
					anim.SetFloat("Turn",0);
				}
				
				
				// Keyboard steering uses turnFactor minus 23: 7 units per second at 30, and 21 at
				// 44.
				transform.Translate(Vector3.right*x*(turnFactor-23)*Time.deltaTime);
				
			}
			
			transform.position=new Vector3(Mathf.Clamp(transform.position.x,-4f,4f),transform.position.y,transform.position.z);
		}
	}
	
	
	private void ShowUI()
	{
		scoreLable.text=score.ToString();
		speedLable.text=speed.ToString();
		gearLable.text=gear.ToString()+"/5";
		
		coinLable.text=coin.ToString();
		// Fraction of the current band; speed 85 with a band of 60 to 110 gives 0.5.
		speedBar.value=(speed-minSpeed)/(maxSpeed-minSpeed);
		
	}
	
	private float pointGetScore;
	private float currentDistance;
	private void CheckDistanceAndScore()
	{
		//transform.position.z*1.5
		currentDistance=(int)(transform.position.z*1.5f);
		
		// Every 10 distance units awards 10 times the gear, so gear 3 gives 30. The checkpoint
		// moves to the current distance, not up by exactly 10.
		if(currentDistance-pointGetScore>=10f)
		{
			pointGetScore=currentDistance;
			if(gear==1)
			{
				score+=10;
			}
			else if(gear==2)
			{
				score+=20;
			}
			else if(gear==3)
			{
				score+=30;
			}
			else if(gear==4)
			{
				score+=40;
			}
			else
			{
				score+=50;
			}
		}
		
	}
	private void CheckGear()
	{
		
		
		// Gear comes from the gap below maxSpeed. With a max of 110, a speed of 75 leaves 35,
		// which is gear 2; any gap of 10 or less is gear 5.
		if(maxSpeed-speed>40f)
		{
			gear=1;
		}
		else if(maxSpeed-speed>30f&&maxSpeed-speed<=40f)
		{
			gear=2;
		}
		else if(maxSpeed-speed>20f&&maxSpeed-speed<=30f)
		{
			gear=3;
		}
		else if(maxSpeed-speed>10f&&maxSpeed-speed<=20f)
		{
			gear=4;
		}
		else if(maxSpeed-speed<=10f)
		{
			gear=5;
		}
		
	}
	
	private void CheckSpeedUp()
	{
		if(speedUpIndex<speedUpDistance.Length)
		{
			// Crossing a threshold shows the speed-up sprite for two seconds, starts a coin list,
			// shifts the speed band up by 20, raises the enemy level, and lifts speed to the new
			// minimum.
			if(currentDistance>=speedUpDistance[speedUpIndex])
			{
				speedUpIndex++;
				speedUp.enabled=true;
				
				genCoin.isGenCoinList=true;
				genCoin.countCoinList=0;
				
				StartCoroutine(WaitSpeedUpEffect());
				
				minSpeed+=20f;
				maxSpeed+=20f;
				
				int l=genCarEnemy.GetLevel();
				l++;
				genCarEnemy.SetLevel(l);
				if(speed<minSpeed)
				{
					speed=minSpeed;
				}
			}
		}
	}
	
	private void CheckOneKm()
	{
		
		
		// Every 1000 distance units the km count goes up, and the banner shows for two seconds.
		if(currentDistance-kmCheckPoint>=1000f)
		{
			kmCheckPoint=currentDistance;
			isShowEventKm=true;
			kilometLable.text=++km+"KM";
			
			// Random.Range(0,100) returns 0 to 99, so the test passes for 21 values: a 21% chance
			// of 15 seconds of fog after 12 km.
			if(km>12&&UnityEngine.Random.Range(0,100)<=20)
			{
				
				fogEffect.SetActive(true);
				StartCoroutine(WaiFogEnd());
				
			}
		}
		
		if(isShowEventKm)
		{
			ShowKm();
			
			StartCoroutine(WaitShowKmEvent());
		}
		else
		{
			HideKm();
		}
	}
	
	private IEnumerator WaiFogEnd()
	{
		yield return new WaitForSeconds(15f);
		fogEffect.SetActive(false);
	}
	private void ShowKm()
	{
		Vector3 toKmEventPos=new Vector3(95f,-118f,0f);
		// Slides the banner left until its local x reaches 95, then snaps it there; HideKm slides
		// it back out to 220 the same way.
		if(kilometLable.transform.localPosition.x>95f)
		{
			kilometLable.transform.Translate(Vector3.left*3f*Time.deltaTime);
		}
		else
		{
			kilometLable.gameObject.transform.localPosition=toKmEventPos;
		}
	}
	
	private void HideKm()
	{
		Vector3 fromKmEventPos=new Vector3(220f,-118f,0f);
		if(kilometLable.transform.localPosition.x<220f)
		{
			kilometLable.transform.Translate(Vector3.right*3f*Time.deltaTime);
		}
		else
		{
			kilometLable.gameObject.transform.localPosition=fromKmEventPos;
		}
	}
	
	private IEnumerator WaitShowKmEvent()
	{
		yield return new WaitForSeconds(2f);
		isShowEventKm=false;
	}
	
	
	/// <returns>The speed up effect.</returns>
	private IEnumerator WaitSpeedUpEffect()
	{
		
		yield return new WaitForSeconds(2f);
		speedUp.enabled=false;
		
	}
}
