/*
 * Lays road pieces end to end along z. Awake places a first run of one prefab, and each time this
 * object's trigger meets "NextRoadCollider" one more piece goes after the last. After a run of
 * RoadBase.number pieces it switches to a different prefab. The oldest piece is destroyed once
 * this object is a piece length away from it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenNextRoad : MonoBehaviour {

	[SerializeField]
	private GameObject[] roadPF;

	[SerializeField]
	private float[] roadSize;
	[SerializeField]
	private List<GameObject> listCurrentRoad = new List<GameObject>();
	[SerializeField]
	private GameObject oldRoad;
	[SerializeField]
	private GameObject root;

	[SerializeField]
	private int countRoad = 0;
	[SerializeField]
	private int roadIndex = 0;
	
	private float distanceOf2Road = 0;
	private float oldDistanceOf2Road = 10000;

	// Use this for initialization
	void Awake () {
		Init();
	}

	void Start(){
		
	}
	
	// Update is called once per frame
	void Update () {
		if(oldRoad != null){
			if(Vector3.Distance(transform.position, oldRoad.transform.position) >= oldRoad.GetComponent<RoadBase>().size){
				listCurrentRoad.Remove(oldRoad);
				if(oldRoad != null){
					GameObject.Destroy(oldRoad);
				}
			}
		}
	}

	private void Init(){
		int number = 0;
		int tmpIndex = 0;
		// Runs once for a prefab whose number is 1 or more. The inner loop rejects the current
		// roadIndex, which starts at 0, so roadPF needs at least two prefabs and the first run is
		// never prefab 0.
		while(number < 1){
			tmpIndex = roadIndex;
			while(tmpIndex == roadIndex){
				roadIndex = Random.Range(0, roadPF.Length);
			}

			if(number != 0){
				distanceOf2Road = (roadPF[roadIndex].GetComponent<RoadBase>().size/2) + (roadPF[tmpIndex].GetComponent<RoadBase>().size/2);
			}
			number += roadPF[roadIndex].GetComponent<RoadBase>().number;
			for(int i=0;i<roadPF[roadIndex].GetComponent<RoadBase>().number;i++){
				SpawnRoadInit();
			}
		}
	}

	private void SpawnRoadInit(){
		// A zero distance means the same prefab repeats, so the gap is one full piece length.
		if(distanceOf2Road == 0){
			distanceOf2Road = roadPF[roadIndex].GetComponent<RoadBase>().size;
		}

		GameObject road = Instantiate(roadPF[roadIndex]) as GameObject;
		if(listCurrentRoad.Count == 0){
			road.transform.position = new Vector3(road.transform.position.x, road.transform.position.y, 0);
		}else if(listCurrentRoad.Count > 0){
			road.transform.position = new Vector3(road.transform.position.x, road.transform.position.y, listCurrentRoad[(listCurrentRoad.Count - 1)].transform.position.z + distanceOf2Road);
		}
		road.transform.parent = root.transform;
		listCurrentRoad.Add(road);

		distanceOf2Road = 0;
		oldDistanceOf2Road = roadPF[roadIndex].GetComponent<RoadBase>().size;
	}

	private void SpawnRoad(){
		countRoad += 1;
		// countRoad starts at 0 after Init, so the first run gets number minus 1 more pieces (4
		// when number is 5).
		if(countRoad >= roadPF[roadIndex].GetComponent<RoadBase>().number){
			countRoad = 0;
			int tmpIndex = roadIndex;
			while(tmpIndex == roadIndex){	
				roadIndex = Random.Range(0, roadPF.Length);
			}

			// At a prefab change the centers are half of each length apart: sizes 70 and 50 give
			// 35 + 25 = 60.
			distanceOf2Road = (oldDistanceOf2Road/2) + (roadPF[roadIndex].GetComponent<RoadBase>().size/2);
		}else{
			distanceOf2Road = roadPF[roadIndex].GetComponent<RoadBase>().size;
		}

		GameObject road = Instantiate(roadPF[roadIndex]) as GameObject;
		road.transform.position = new Vector3(road.transform.position.x, road.transform.position.y, listCurrentRoad[(listCurrentRoad.Count - 1)].transform.position.z + distanceOf2Road);
		road.transform.parent = root.transform;
		listCurrentRoad.Add(road);

		// Once Update destroys it, oldRoad compares equal to null, so nothing more is removed
		// until the next spawn names the new first piece.
		oldRoad = listCurrentRoad[0];
		oldDistanceOf2Road = roadPF[roadIndex].GetComponent<RoadBase>().size;
	}

	void OnTriggerEnter(Collider other){
		if(other.name.Equals("NextRoadCollider")){
			SpawnRoad();
		}
	}
}
