/*
 * Holds four deer position lists and four rotation lists as public fields, so Unity serializes
 * them and they are filled in the inspector; the class runs no logic of its own.
 */
using UnityEngine;
using System.Collections.Generic;

public class level_deerSetUp : MonoBehaviour {

	//populate used to set up deer for all levels, with rotation and position for each deer
	public List<Vector3> deer1;
	public List<Vector3> deer2;
	public List<Vector3> deer3;
	public List<Vector3> deer4;

	public List<Vector3> deer1rot; 
	public List<Vector3> deer2rot; 
	public List<Vector3> deer3rot; 
	public List<Vector3> deer4rot; 

	void Start () {
		
	}
	
	void Update () {
	}
}
