/*
 * Hit-tests this object's GUITexture at the mouse release point. On a hit, while PS.EfectoPag is
 * None and PS.AllowClick is set, it increments PS.VinetaCount and then calls PS.LoadTextures and
 * PS.PositionatePage1.
 */
using UnityEngine;
using System.Diagnostics;
using Process = System.Diagnostics.Process;

public class next : MonoBehaviour {
	void Start () {
		
	}

	bool CheckTouch(Vector3 pos)
	{
				return guiTexture.HitTest (pos);
	}
	bool CheckClick()
	{
		bool r=false;
		if(Input.GetMouseButtonUp(0))
		{
			r=guiTexture.HitTest(Input.mousePosition);
		}
		return r;
	}
	void Update () {
	}

	void PageChangeForPC()
	{
		if(PS.EfectoPag==PS.ChangeOfPageEffect.None)
		{
			if(CheckClick() && PS.AllowClick)
			{
				PS.VinetaCount++;
				PS.LoadTextures();
				PS.PositionatePage1();
			}
		}
	}

	void PageChangeForTouch()
	{
		if(PS.EfectoPag == PS.ChangeOfPageEffect.None)
		{
			if(CheckClick() && PS.AllowClick && PS.FingerId==-1)
			{
			}
		}
	}
}
