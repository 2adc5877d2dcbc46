/*
 * Drops coins ahead of the target during PLAY: single coins at a random x on a timer. When
 * isGenCoinList is set from outside, it instead drops one coin pattern after a short delay,
 * sometimes with a magnet.
 */
using UnityEngine;
using System.Collections;

public class GenCoin : MonoBehaviour {

	public GameObject target;
	public GameObject coin;
	public GameObject[] coinList;
	public bool isGenCoinList = false;
	public float spawnRate = 1.5f;

	private float nextCoinTime = 0;

	private GameManager gameManager;

	public int countCoinList = 0;
	private int maxCoinList = 1;

	[SerializeField]
	private GameObject magneticPF;
	[SerializeField]
	private float magneticRate = 50;

	// Use this for initialization
	void Start () {
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}
	
	// Update is called once per frame
	void Update () {
		if(gameManager.gameState == GameState.PLAY){
			transform.position = new Vector3(transform.position.x, transform.position.y, target.transform.position.z + 60);

			if(!isGenCoinList){
				if(nextCoinTime < Time.time){
					// Range(0,100) gives 0 to 99, so a coin appears on 49 of 100 ticks.
					if(Random.Range(0,100) > 50){
						SpawnCoin();
					}
					nextCoinTime = Time.time + spawnRate;
				}
			}else{
				// isGenCoinList stays true until the coroutine clears it, and countCoinList keeps
				// the frames in between from starting more coroutines.
				if(countCoinList < maxCoinList){
					countCoinList += 1;
					if(Random.Range(0, 100) <= magneticRate){
						Instantiate(magneticPF, transform.position ,Quaternion.identity);
					}
					StartCoroutine(WaitSpawnCoinList());
				}
			}	
		}
	}

	private void SpawnCoin(){
		// The int overload of Random.Range excludes the maximum, so x runs from -3 to 2.
		Instantiate(coin, new Vector3(Random.Range(-3,3), transform.position.y, transform.position.z), Quaternion.identity);
	}

	IEnumerator WaitSpawnCoinList(){
		yield return new WaitForSeconds(0.6f);
		Instantiate(coinList[Random.Range(0,coinList.Length)], transform.position ,Quaternion.identity);
		isGenCoinList = false;
		// Single coins pause for three spawn periods after a pattern.
		nextCoinTime = Time.time + (spawnRate * 3);
	}
}
