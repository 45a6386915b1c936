using UnityEngine;

public class DisplayMetricsAndroid
{
	// Android's logical density: 1 at 160 dpi, 2 at 320 dpi.
	public static float Density
	{
		get { return Screen.dpi / 160f; }
	}
}
