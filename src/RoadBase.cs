/*
 * Holds a road piece's length along z and how many copies GenNextRoad lays in a row.
 */
using UnityEngine;

public class RoadBase : MonoBehaviour {

	public float size = 70;
	public int number = 5;
}
