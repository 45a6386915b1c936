/*
 * Per-object data for a control-bar element: its screen rect r, its base position and its pressed
 * flag Oprimido, plus mouse and touch hit tests against its GUI texture. A press has two phases: a
 * down check sets Oprimido when the pointer starts inside, and an up check reports whether the
 * pointer ends inside; PS needs both to count a click. Touch tracking uses the shared
 * PS.ChangePageIdTouch, so only one finger is followed across all elements.
 */
using UnityEngine;

public class commondata : MonoBehaviour
{

	public float width;
	public float height;
	public float Basex;
	public float Basey;
	public Rect r;
	public bool Oprimido;

    private int idtouch = -1;

	// Use this for initialization
	void Start ()
	{
		
	} 
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Copies r into the texture's pixelInset; changes to r show only after this call.
	/// </summary>
	public void SetPosAndSize()
	{
		guiTexture.pixelInset = r;
	}

	public bool CheckTouch(Vector3 pos)
	{
		return guiTexture.HitTest(pos);
	}

    public  bool CheckClickUp()
	{
		bool HasTouch = false;

		if (Input.GetMouseButtonUp(0))
		{
			HasTouch  = guiTexture.HitTest(Input.mousePosition);
			// A release outside the element cancels the press.
			if (!HasTouch)
			{
				Oprimido = false;	
			}
        }
		
		return HasTouch;
	}

    public bool CheckClickDown()
    {
        bool HasTouch = false;
		
		if (Input.GetMouseButtonDown(0))
		{
			HasTouch  = guiTexture.HitTest(Input.mousePosition);
			
            if (HasTouch)
            {
                Oprimido = true;
            }
			
        }
		
		return HasTouch;
    }

	public bool CheckTouchUp()
	{
		bool HasTouch = false;
		// Only the finger stored at touch down counts. Ending that finger anywhere frees the
		// shared id for the next touch, even if the release misses the element.
		if (Input.touchCount > 0 && Oprimido)
		{
			for(int i=0;i<Input.touchCount;i++)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					if (Input.GetTouch(i).fingerId == PS.ChangePageIdTouch)
					{
						if( guiTexture.HitTest(Input.GetTouch(i).position) )
						{
							HasTouch = true;
						}	

						PS.ChangePageIdTouch = -1;
					}
				}
			}			
		}

		return HasTouch;
	}

	public void CheckTouchDown()
	{
		// A new touch is considered only while no finger is being tracked.
		if (Input.touchCount > 0 && PS.ChangePageIdTouch == -1)
		{
			for(int i=0;i<Input.touchCount;i++)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					if( guiTexture.HitTest(Input.GetTouch(i).position) )
					{
						PS.ChangePageIdTouch = Input.GetTouch(i).fingerId;
						Oprimido = true;

					}
				}
			}			
		}
	}
}
