/*
 * Sets the static StartEndSplash flag when a touch ends over this GUITexture, or when the left
 * mouse button is released over it while it is fully opaque.
 */
using UnityEngine;

public class boton : MonoBehaviour
{
	public static bool StartComic;

	public static bool StartEndSplash;

	static boton()
	{
		StartComic = false;
		StartEndSplash = false;
	}

	private void Start()
	{
	}

	private void Update()
	{
		if (Input.touchCount > 0)
		{
			if (guiTexture.HitTest(Input.GetTouch(0).position) && Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				StartEndSplash = true;
			}
		}
		else if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) && guiTexture.color.a >= 1f)
		{
			StartEndSplash = true;
		}
	}
}
