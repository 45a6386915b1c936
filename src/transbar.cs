/*
 * Declares Bar and widthscreen fields, and its Start and Update are empty.
 */
using UnityEngine;
using System.Diagnostics;
using Process = System.Diagnostics.Process;
public class transbar : MonoBehaviour {
	Rect Bar;
	int widthscreen;
	void Start () {
		
	}

	void Update () {
	}
}
