/*
 * Holds public width, height, x and y values, with empty Start and Update.
 */
using UnityEngine;
using System.Diagnostics;
using Process = System.Diagnostics.Process;

public class prev : MonoBehaviour {
	public float width,height,x,y;
	void Start () {
		
	}
	void Update () {
	}

}
