/*
 * Resizes and pans this object's GUITexture image through the shared PS position and size values,
 * writing the result to pixelInset after each change. CheckZoom turns a two-finger pinch into a
 * change of PS.width and PS.height, keeping the second axis in ratio through PS.Aspect and
 * clamping size and position. MoveByTouch drags the image with one finger, and MoveByClick does
 * the same with the left mouse button. CheckZoom and MoveByTouch share idtouchmove and FirstPos:
 * when one finger of a pinch lifts, the remaining finger becomes the drag finger with its current
 * position as the anchor, so the drag continues without a jump.
 */
using UnityEngine;

public class addt : MonoBehaviour
{
	/// <summary>
	/// Finger spacing at the previous step; it is reset to the current spacing after every applied
	/// zoom step, so each step grows or shrinks by only the change since the last one.
	/// </summary>
	private float FirstDistance;
	public float AfterMovDistance;
	private Vector2 FirstPos;
	private Vector2 AfterMovPos;
	private bool down;
	/// <summary>
	/// Finger id of the touch that drives a one-finger drag; -1 means no finger is tracked.
	/// </summary>
	private int idtouchmove = -1;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void CheckZoom()
	{
		if (Input.touchCount == 2)
		{
			if (Input.GetTouch(1).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Vector2 firstTouchPos1 = Input.GetTouch(0).position;
				Vector2 firstTouchPos2 = Input.GetTouch(1).position;
				FirstDistance = Vector2.Distance(firstTouchPos1, firstTouchPos2);
			}
			// If a pinch finger lifts, the other finger is handed to the drag logic with its
			// position as the new anchor.
			if (Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				FirstPos = Input.GetTouch(1).position;
				idtouchmove = Input.GetTouch(1).fingerId;
			}
			if (Input.GetTouch(1).phase == TouchPhase.Ended)
			{
				FirstPos = Input.GetTouch(0).position;
				idtouchmove = Input.GetTouch(0).fingerId;
			}
			if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
			{
				Vector2 t1 = Input.GetTouch(0).position;
				Vector2 t2 = Input.GetTouch(1).position;
				AfterMovDistance = Vector2.Distance(t1, t2);
				// Example: spacing goes from 100 to 110, so diff is 20; width grows by 20, height
				// by 20 times the aspect, and X moves left by 10 so the growth is split evenly on
				// both sides.
				float diff = (AfterMovDistance - FirstDistance) * 2f;
				float diff2 = (FirstDistance - AfterMovDistance) * 2f;
				if (AfterMovDistance > FirstDistance)
				{
					if (PS.width > PS.height)
					{
						PS.height += diff * PS.Aspect[PS.VinetaCount];
						PS.width += diff;
						if (PS.width < PS.ImageSizes[PS.VinetaCount].width)
						{
							PS.X -= diff / 2f;
							// Keeps the image's right edge from moving left of the screen's right
							// edge.
							if (PS.X < -(PS.width - Screen.width))
							{
								PS.X = -(PS.width - Screen.width);
							}
						}
						if (PS.height < PS.ImageSizes[PS.VinetaCount].height)
						{
							PS.Y -= diff * PS.Aspect[PS.VinetaCount] / 2f;
							if (PS.Y < -(PS.height - Screen.height))
							{
								PS.Y = -(PS.height - Screen.height);
							}
						}
					}
					else if (PS.height > PS.width)
					{
						PS.height += diff;
						PS.width += diff * PS.Aspect[PS.VinetaCount];
						if (PS.width < PS.ImageSizes[PS.VinetaCount].width)
						{
							PS.X -= diff * PS.Aspect[PS.VinetaCount] / 2f;
							if (PS.X < -(PS.width - Screen.width))
							{
								PS.X = -(PS.width - Screen.width);
							}
						}
						if (PS.height < PS.ImageSizes[PS.VinetaCount].height)
						{
							PS.Y -= diff / 2f;
							if (PS.Y < -(PS.height - Screen.height))
							{
								PS.Y = -(PS.height - Screen.height);
							}
						}
					}
					FirstDistance = AfterMovDistance;
				}
				else if (AfterMovDistance < FirstDistance - 1f)
				{
					if (PS.width > PS.height)
					{
						PS.height -= diff2 * PS.Aspect[PS.VinetaCount];
						PS.width -= diff2;
						if (PS.X < PS.XStretched)
						{
							PS.X += diff2 / 2f;
							if (PS.X > PS.XStretched)
							{
								PS.X = PS.XStretched;
							}
						}
						if (PS.Y < PS.YStretched)
						{
							PS.Y += diff2 * PS.Aspect[PS.VinetaCount] / 2f;
							if (PS.Y > PS.YStretched)
							{
								PS.Y = PS.YStretched;
							}
						}
					}
					else if (PS.height > PS.width)
					{
						PS.height -= diff2;
						PS.width -= diff2 * PS.Aspect[PS.VinetaCount];
						if (PS.X < PS.XStretched)
						{
							PS.X += diff2 * PS.Aspect[PS.VinetaCount] / 2f;
							if (PS.X > PS.XStretched)
							{
								PS.X = PS.XStretched;
							}
						}
						if (PS.Y < PS.YStretched)
						{
							PS.Y += diff2 / 2f;
							if (PS.Y > PS.YStretched)
							{
								PS.Y = PS.YStretched;
							}
						}
					}
					FirstDistance = AfterMovDistance;
				}
				// Size always ends between the stretched size and the full image size. An image
				// narrower than the screen keeps X between 0 and XStretched; a wider one keeps X
				// low enough that the image still reaches the right screen edge.
				PS.width = Mathf.Clamp(PS.width, PS.widthStretched, PS.ImageSizes[PS.VinetaCount].width);
				PS.height = Mathf.Clamp(PS.height, PS.heightStretched, PS.ImageSizes[PS.VinetaCount].height);
				if (PS.width < Screen.width)
				{
					PS.X = Mathf.Clamp(PS.X, 0f, PS.XStretched);
				}
				else if (PS.width > Screen.width)
				{
					PS.X = Mathf.Clamp(PS.X, -(PS.width - Screen.width), PS.XStretched);
				}
				if (PS.height < Screen.height)
				{
					PS.Y = Mathf.Clamp(PS.Y, 0f, PS.YStretched);
				}
				else if (PS.height > Screen.height)
				{
					PS.Y = Mathf.Clamp(PS.Y, -(PS.height - Screen.height), PS.YStretched);
				}
				guiTexture.pixelInset = new Rect(PS.X, PS.Y, PS.width, PS.height);
			}
		}
		else
		{
			// Outside a two-finger gesture the measured spacing is cleared.
			AfterMovDistance = 0f;
		}
	}

	private void MoveByTouch()
	{
		if (Input.touchCount == 1 && PS.AllowZoom)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (idtouchmove == -1 && Input.GetTouch(i).phase == TouchPhase.Began)
				{
					idtouchmove = Input.GetTouch(0).fingerId;
				}
				if (Input.GetTouch(i).phase == TouchPhase.Ended && idtouchmove == Input.GetTouch(i).fingerId)
				{
					idtouchmove = -1;
				}
				if (Input.GetTouch(i).fingerId == idtouchmove)
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{
						FirstPos = Input.GetTouch(i).position;
					}
					if (Input.GetTouch(i).phase == TouchPhase.Moved)
					{
						AfterMovPos = Input.GetTouch(i).position;
						if (AfterMovPos.x > FirstPos.x && PS.X < PS.XStretched && guiTexture.pixelInset.width > Screen.width)
						{
							// The anchor moves to the current position after each shift, so the
							// image follows the finger by the change since the last frame only.
							PS.X += AfterMovPos.x - FirstPos.x;
							FirstPos.x = AfterMovPos.x;
						}
						if (AfterMovPos.x < FirstPos.x && guiTexture.pixelInset.width > Screen.width)
						{
							PS.X -= FirstPos.x - AfterMovPos.x;
							FirstPos.x = AfterMovPos.x;
						}
						if (AfterMovPos.y > FirstPos.y && guiTexture.pixelInset.height > Screen.height)
						{
							PS.Y += AfterMovPos.y - FirstPos.y;
							FirstPos.y = AfterMovPos.y;
						}
						if (AfterMovPos.y < FirstPos.y && guiTexture.pixelInset.height > Screen.height)
						{
							PS.Y -= FirstPos.y - AfterMovPos.y;
							FirstPos.y = AfterMovPos.y;
						}
						// Panning keeps a wider-than-screen image within the range -(width -
						// Screen.width) to 0 on that axis.
						if (guiTexture.pixelInset.width > Screen.width)
						{
							PS.X = Mathf.Clamp(PS.X, -(PS.width - Screen.width), 0f);
						}
						if (guiTexture.pixelInset.height > Screen.height)
						{
							PS.Y = Mathf.Clamp(PS.Y, -(PS.height - Screen.height), 0f);
						}
						guiTexture.pixelInset = new Rect(PS.X, PS.Y, PS.width, PS.height);
					}
				}
			}
		}
	}

	private void MoveByClick()
	{
		// Release is checked first and the press last, so the press frame only records the anchor
		// and the drag starts on the next frame.
		if (Input.GetMouseButtonUp(0))
		{
			down = false;
		}
		if (down && Input.GetMouseButton(0))
		{
			AfterMovPos.x = Input.mousePosition.x;
			AfterMovPos.y = Input.mousePosition.y;
			if (AfterMovPos.x > FirstPos.x)
			{
				PS.X += AfterMovPos.x - FirstPos.x;
				FirstPos.x = AfterMovPos.x;
			}
			if (AfterMovPos.x < FirstPos.x)
			{
				PS.X -= FirstPos.x - AfterMovPos.x;
				FirstPos.x = AfterMovPos.x;
			}
			if (AfterMovPos.y > FirstPos.y)
			{
				PS.Y += AfterMovPos.y - FirstPos.y;
				FirstPos.y = AfterMovPos.y;
			}
			if (AfterMovPos.y < FirstPos.y)
			{
				PS.Y -= FirstPos.y - AfterMovPos.y;
				FirstPos.y = AfterMovPos.y;
			}
			// Limits use half the excess of the full image size over the screen, not the current
			// size.
			PS.X = Mathf.Clamp(PS.X, -((PS.ImageSizes[PS.VinetaCount].width - Screen.width) / 2f), PS.XStretched);
			PS.Y = Mathf.Clamp(PS.Y, -((PS.ImageSizes[PS.VinetaCount].height - Screen.height) / 2f), PS.YStretched);
			guiTexture.pixelInset = new Rect(PS.X, PS.Y, PS.width, PS.height);
		}
		if (Input.GetMouseButtonDown(0))
		{
			FirstPos.x = Input.mousePosition.x;
			FirstPos.y = Input.mousePosition.y;
			down = true;
		}
	}
}
