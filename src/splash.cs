/*
 * Plays an intro sequence as a chain of flags. FixedUpdate steps the alpha of the active fade;
 * Update watches each completion flag and starts the next stage. The splash image fades in and
 * out, the beach texture replaces it and fades in, then the button object tagged Respawn fades in.
 * After boton.StartEndSplash is set, everything fades out and the "viewer" level loads.
 */
using UnityEngine;

public class splash : MonoBehaviour
{
	private Rect size;

	private float aspect;

	private bool splashappeared;

	private bool beachappeared;

	private float asplash;

	private float d;

	private float time;

	private float lasttime;

	private float abutton;

	private bool StartAppearSplash;

	private bool StartBanishSplash;

	private bool StartAppearBeach;

	private bool StartBanishBeach;

	private bool StartAppearButton;

	private bool StartBanishAll;

	private bool AppearedReadySplash;

	private bool HideReadySplash;

	private bool AppearedReadyBeach;

	private bool AppearedReadyButton;

	private bool HideReadyAll;

	private void Start()
	{
		Resources.UnloadAsset(GameObject.Find("splash").guiTexture.texture);
		GameObject.Find("splash").guiTexture.texture = (Texture)Resources.Load("texturas/mr/sketches/splash");
		SetImagePos();
		if (Application.platform == RuntimePlatform.Android)
		{
			d = DisplayMetricsAndroid.Density;
		}
		else
		{
			d = 1f;
		}
		// The button is 68 by 120 units, scaled by the Android display density, and centred on the
		// screen.
		GameObject.FindGameObjectWithTag("Respawn").guiTexture.pixelInset = new Rect((Screen.width - 68f * d) / 2f, (Screen.height - 120f * d) / 2f, 68f * d, 120f * d);
		lasttime = Time.timeSinceLevelLoad;
		GameObject.Find("boton").guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
		StartAppearSplash = true;
	}

	private void SetImagePos()
	{
		// Fits the image to the screen height with its aspect ratio, then shrinks it one pixel of
		// height at a time until it fits the width, centred on both axes. Example: a 1024x768
		// texture on a 640x600 screen starts at 800x600 and ends at about 640x480 with y = 60.
		size.width = GameObject.Find("splash").guiTexture.texture.width;
		size.height = GameObject.Find("splash").guiTexture.texture.height;
		aspect = size.width / size.height;
		float height = Screen.height;
		float width = height * aspect;
		float y = 0f;
		if (width > Screen.width)
		{
			do
			{
				width -= 1f * aspect;
				height -= 1f;
				y = (Screen.height - height) / 2f;
			}
			while (width > Screen.width);
		}
		float x = (Screen.width - width) / 2f;
		guiTexture.pixelInset = new Rect(x, y, width, height);
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
	}

	private void FixedUpdate()
	{
		StartAppearBeachAnim();
		StartBanishSplashAnim();
		StartAppearButtonAnim();
		StartAppearSplashAnim();
		StartBanishAllAnim();
		print(AppearedReadySplash);
	}

	private void Update()
	{
		time = Time.timeSinceLevelLoad;
		if (AppearedReadySplash && time >= lasttime)
		{
			AppearedReadySplash = false;
			StartBanishSplash = true;
		}
		if (HideReadySplash)
		{
			HideReadySplash = false;
			StartAppearBeach = true;
			Resources.UnloadAsset(GameObject.Find("splash").guiTexture.texture);
			guiTexture.texture = (Texture)Resources.Load("texturas/mr/sketches/beach");
			SetImagePos();
		}
		if (AppearedReadyBeach && time >= lasttime + 0.05f)
		{
			AppearedReadyBeach = false;
			StartAppearButton = true;
		}
		// boton never clears its flag, so a press made before the button has finished fading in
		// takes effect as soon as AppearedReadyButton is set.
		if (boton.StartEndSplash && AppearedReadyButton)
		{
			AppearedReadyButton = false;
			StartBanishAll = true;
		}
	}

	private void StartAppearSplashAnim()
	{
		if (StartAppearSplash)
		{
			// At 0.01 per fixed step, a full fade takes 100 fixed steps.
			asplash += 0.01f;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, asplash);
			if (asplash >= 1f)
			{
				AppearedReadySplash = true;
				StartAppearSplash = false;
			}
		}
	}

	private void StartBanishSplashAnim()
	{
		if (StartBanishSplash)
		{
			asplash -= 0.01f;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, asplash);
			if (asplash <= 0f)
			{
				HideReadySplash = true;
				StartBanishSplash = false;
			}
		}
	}

	private void StartAppearBeachAnim()
	{
		if (StartAppearBeach)
		{
			asplash += 0.01f;
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, asplash);
			if (asplash >= 1f)
			{
				AppearedReadyBeach = true;
				StartAppearBeach = false;
			}
		}
	}

	private void StartAppearButtonAnim()
	{
		if (StartAppearButton)
		{
			// The button fades faster: 25 fixed steps to full opacity.
			abutton += 0.04f;
			GameObject.FindGameObjectWithTag("Respawn").guiTexture.color = new Color(0.5f, 0.5f, 0.5f, abutton);
			if (abutton >= 1f)
			{
				AppearedReadyButton = true;
				StartAppearButton = false;
			}
		}
	}

	private void StartBanishAllAnim()
	{
		if (StartBanishAll)
		{
			abutton -= 0.03f;
			asplash -= 0.03f;
			GameObject.FindGameObjectWithTag("Respawn").guiTexture.color = new Color(0.5f, 0.5f, 0.5f, abutton);
			guiTexture.color = new Color(0.5f, 0.5f, 0.5f, abutton);
			// The level loads once the button alpha reaches zero, about 34 steps of 0.03 from full
			// opacity.
			if (abutton <= 0f)
			{
				Application.LoadLevel("viewer");
			}
		}
	}
}
