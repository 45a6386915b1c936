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

	private float a;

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
		GameObject.FindGameObjectWithTag("Respawn").guiTexture.pixelInset = new Rect(((float)Screen.width - 68f * d) / 2f, ((float)Screen.height - 120f * d) / 2f, 68f * d, 120f * d);
		lasttime = Time.timeSinceLevelLoad;
		GameObject.Find("boton").guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
		StartAppearSplash = true;
	}

	private void SetImagePos()
	{
		size.width = GameObject.Find("splash").guiTexture.texture.width;
		size.height = GameObject.Find("splash").guiTexture.texture.height;
		aspect = size.width / size.height;
		float num = Screen.height;
		float num2 = num * aspect;
		float num4 = 0f;
		if (num2 > (float)Screen.width)
		{
			do
			{
				num2 -= 1f * aspect;
				num -= 1f;
				num4 = ((float)Screen.height - num) / 2f;
			}
			while (num2 > (float)Screen.width);
		}
		float num5 = ((float)Screen.width - num2) / 2f;
		base.guiTexture.pixelInset = new Rect(num5, num4, num2, num);
		base.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0f);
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
			base.guiTexture.texture = (Texture)Resources.Load("texturas/mr/sketches/beach");
			SetImagePos();
		}
		if (AppearedReadyBeach && time >= lasttime + 0.05f)
		{
			AppearedReadyBeach = false;
			StartAppearButton = true;
		}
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
			asplash += 0.01f;
			base.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, asplash);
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
			base.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, asplash);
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
			base.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, asplash);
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
			a += 0.04f;
			GameObject.FindGameObjectWithTag("Respawn").guiTexture.color = new Color(0.5f, 0.5f, 0.5f, a);
			if (a >= 1f)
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
			a -= 0.03f;
			asplash -= 0.03f;
			GameObject.FindGameObjectWithTag("Respawn").guiTexture.color = new Color(0.5f, 0.5f, 0.5f, a);
			base.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, a);
			if (a <= 0f)
			{
				Application.LoadLevel("viewer");
			}
		}
	}
}
