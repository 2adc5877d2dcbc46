/*
 * Spawns waves of enemy cars from a point kept 80 units ahead of the target on z. A wave comes at
 * most once per nextEnemyTime seconds during PLAY, and only while the count of objects tagged
 * "Enemy" is at most limitCars. SetLevel sets the wave size, the interval and how many cars roll
 * the turn flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenCarEnemy : MonoBehaviour {

	[SerializeField]
	private GameManager gameManager;
	[SerializeField]
	private GameObject target;
	[SerializeField]
	private GameObject[] carEnemyPF;

	[SerializeField]
	private Transform[] spawnPosition;
	private int turnNum = 0;
	private int totalLimitCar = 5;
	private int limitCars = 1;
	private float nextEnemyTime = 0;
	private float checkEnemyTime = 0;
	private int turnRate = 50;

	[SerializeField]
	private int level = 1;

	// Use this for initialization
	void Start () {
		// nextEnemyTime is still 0 here because SetLevel runs afterwards, so the first wave can
		// come on the first PLAY frame.
		checkEnemyTime = Time.time + nextEnemyTime;
		SetLevel(level);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(transform.position.x, transform.position.y, target.transform.position.z + 80);

		if(checkEnemyTime < Time.time 
		   && gameManager.gameState == GameState.PLAY
		   && CountCar() <= limitCars){
			checkEnemyTime = Time.time + nextEnemyTime;
			SpawnEnemy();
		}
	}

	private void SpawnEnemy(){
		int numTurn = 0;
		List<Vector3> listPos = new List<Vector3>();
		// Each car retries random picks until it gets an unused spawn point, so this needs at
		// least limitCars spawn points.
		for(int i=0;i<limitCars;i++){
			bool canSpawn = false;
			Vector3 pos = spawnPosition[0].position;
			while(!canSpawn){
				canSpawn = true;
				pos = spawnPosition[Random.Range(0, spawnPosition.Length)].position;
				for(int j=0;j<listPos.Count;j++){
					if(pos == listPos[j]){
						canSpawn = false;
					}
				}
			}
			GameObject enemyCar = Instantiate(carEnemyPF[Random.Range(0, carEnemyPF.Length)], pos, Quaternion.identity) as GameObject;
			listPos.Add(pos);
			enemyCar.name = "Enemy";
			// Only the first turnNum cars of a wave set canTurn, and the rest keep their prefab's
			// value. Random.Range(0,100) yields 0 to 99, so a turnRate of 30 passes on 31 values.
			if(numTurn < turnNum){
				numTurn += 1;
				if(Random.Range(0,100) <= turnRate){
					enemyCar.GetComponent<CarEnemyControl>().canTurn = true;
				}else{
					enemyCar.GetComponent<CarEnemyControl>().canTurn = false;
				}
			}
		}
	}

	private int CountCar(){
		GameObject[] cars = GameObject.FindGameObjectsWithTag("Enemy");
		return cars.Length;
	}

	/// <summary>
	/// Levels other than 1 to 5 leave the previous settings in place.
	/// </summary>
	public void SetLevel(int lv){
		level = lv;
		switch(level){
			case 1:
				limitCars = 1;
				turnNum = 0;
				nextEnemyTime = 3.5f;
			    turnRate = 0;
				break;
			case 2:
			    limitCars = 2;
				turnNum = 0;
				nextEnemyTime = 3.5f;
			    turnRate = 0;
				break;
			case 3:
			    limitCars = 2;
				turnNum = 1;
				nextEnemyTime = 3f;
			    turnRate = 30;
				break;
			case 4:
			    limitCars = 2;
				turnNum = 2;
				nextEnemyTime = 3f;
			    turnRate = 50;
			    break;
			case 5:
			    limitCars = 2;
				turnNum = 2;
				nextEnemyTime = 3f;
			    turnRate = 70;
			    break;
		}
	}

	public int GetLevel(){
		return level;
	}
}
