/*
 * Runs a paged image viewer frame by frame. Start sets up the shared PS state, loads the thumbnail
 * textures and lays them out. Update then polls touch and mouse input each frame. Pinch zoom,
 * one-finger panning, swipe page changes and single/double tap detection run only while the
 * thumbnail grid (ShowMini) and the guitext info panel are both hidden. Pan and zoom write PS.X,
 * PS.Y, PS.width and PS.height and copy them into guiTexture.pixelInset. The static Start/Ready
 * flags link tap detection, the fade steps and OnGUI drawing.
 */
using UnityEngine;
using System.Diagnostics;
using Process = System.Diagnostics.Process;

public class StartChapter : MonoBehaviour {
	/// <summary>
	/// FingerId of the touch that pans the image, or -1 when there is none. CheckZoom also sets it
	/// when one finger of a pinch lifts, so panning continues with the finger that remains.
	/// </summary>
	private int idtouchmove=-1;
	private int screenwidth;
	private float SpeedToChange=300;
	private float FirstDistance;
	public float AfterMovDistance;
	private Vector2 FirstPos,AfterMovPos;
	private bool AllowTap = true;
	private bool IsZooming,Moved;
	/// <summary>
	/// LimitTimeTap is in seconds. It is the longest allowed gap after the first release, and the
	/// longest allowed second press, for a double tap.
	/// </summary>
	private float pps,LimitTimeTap=0.15f;
	private Vector2 ppsXY;
	private bool Siguiente;
	/// <summary>
	/// Largest horizontal pixel step between two Moved frames of the current drag. On release, a
	/// value above 15 counts as a swipe.
	/// </summary>
	private float HigherPPSRegistred;
	private bool down = false;
	private bool Singletap,doubletap;
	/// <summary>
	/// Tap timers, where zero means "not set". timetapping1 holds the first press time and then its
	/// duration. timebetweentappings holds the first release time. timetapping2 holds the second
	/// press time and then its duration. TmpBetween is the time elapsed since the first release.
	/// </summary>
	private float timetapping1=0 ,timetapping2=0 ,timebetweentappings=0 ,TmpBetween=0 ,timetap=0 ,lasttimetap=0;
	private Vector2 FirstPosTap,AfterMovPosTap;
	public static bool ShowMini=false;


	private Texture[] t;
	private Rect[] Rmini;
	/// <summary>
	/// The Start flags request a fade, and the Ready flags report that it finished. HideMiniReady
	/// begins true because the grid starts hidden.
	/// </summary>
	public static bool StartShowMini=false,StartHideMini=false,ShowMiniReady=false,HideMiniReady=true;
	private Texture Black;
	private Texture[] minis;
	/// <summary>
	/// Its alpha is the fade progress, stepped by 1/20 per frame, so a full fade lasts 20 frames.
	/// </summary>
	Color AlphaColor = new Color(1,1,1,0);

	//offset
	float offsetX=10f, offsetY=10f;

	//Mini Size...
	float MiniSize=104f;
	/// <summary>
	/// Thumbnail selection is allowed only after the fade-in completes and is blocked during a
	/// drag-scroll.
	/// </summary>
	bool AllowTapMini=false;

	bool AllowChoseMini=false;
	private Vector2 MiniFirstPos,MiniAfterMovPos;
	void Start () {
		if( Application.platform == RuntimePlatform.Android)
		{
			// PS.d is Android display density here and 1 elsewhere. Pixel thresholds such as
			// 5*PS.d are multiplied by it so they scale with the screen.
			PS.d=DisplayMetricsAndroid.Density;
		}
		else
		{
			PS.d=1;
		}
		SpeedToChange=130*PS.d;
		screenwidth=Screen.width;
		// PS.NOP must be set before LoadAllMinis, which sizes minis and Rmini from it. With 14,
		// indices 2..13 get thumbnail textures.
		PS.NOP = 14;
		LoadAllMinis ();

		PS.SetImageSizes ();
		PS.SetAspects ();
		PS.AssignIU ();
		PS.VinetaCount = 0;
		PS.LoadTextures ();
		PS.PositionatePage1 ();
		PS.AllowClick = true;
		Screen.orientation = ScreenOrientation.AutoRotation;
		guitext.SetInfo ();
	}

	void Update () {
		if(Input.GetKey(KeyCode.Escape)) 
		{
			// On Android the back button reports as KeyCode.Escape.
			Process.GetCurrentProcess().Kill();
		}
		// A change in screen width is treated as a rotation, so the page, controls, thumbnail grid
		// and info text are all repositioned.
		if(screenwidth!=Screen.width)//orientacion de la panalla
		{
			screenwidth=Screen.width;
			PS.PositionatePage1();
			PS.SetTransbarPosAndButtons();		
			SetRectsPos();//set mini rects position

			//centrar la informacion
			guitext.SetPositions();
		}
		if(!ShowMini && !guitext.ShowInfo)//not show mini scrolll or guitext
		{
			if(Application.platform==RuntimePlatform.Android)
			{
				PS.PageChangeForMobil();
			}
			else
			{
				PS.PageChangeForPC();
			}

		}
		if(PS.ChangePageIdTouch==-1 && !ShowMini && !guitext.ShowInfo)
		{
			if(PS.AllowZoom)
			{
				CheckZoom();
			}
		}
		if(PS.ChangePageIdTouch==-1 && !ShowMini && !guitext.ShowInfo)
		{
			// Fires once, on the last page (VinetaCount == NOP-1), at least 0.9 s after
			// PS.LastTimeOpenUrl, and opens an external page. UrlAlreadyOpened stops it from
			// repeating every frame.
			if(Time.timeSinceLevelLoad>=(PS.LastTimeOpenUrl+0.9f) && PS.VinetaCount==PS.NOP-1 && !PS.UrlAlreadyOpened)
			{
				PS.UrlAlreadyOpened=true;
				Application.OpenURL("https://www.facebook.com/examplepage");
				//redireccionar a la url
			}
			MoveByTouch();
		}
		if(Input.touchCount==1 && !ShowMini)
		{
			//Check if a Tap happens
			if(Input.GetTouch(0).phase==TouchPhase.Moved)
			{
				AfterMovPosTap=Input.GetTouch(0).position;
				// Moving more than 5*PS.d pixels from the touch-down point on either axis turns
				// the gesture into a drag, so it no longer counts as a tap. With d = 2 that is 10
				// px.
				if((AfterMovPosTap.x>FirstPosTap.x+5*PS.d || AfterMovPosTap.x<FirstPosTap.x-5*PS.d || AfterMovPosTap.y>FirstPosTap.y+5*PS.d || AfterMovPosTap.y<FirstPosTap.y-5*PS.d))
				{
					AllowTap=false;
				}
			}
		}
		if(Input.touchCount>1)
		{
			// A second finger cancels any tap in progress. Lifting every finger re-arms AllowTap
			// below.
			AllowTap=false;
			timetapping1=0;timetapping2=0;timebetweentappings=0;TmpBetween=0;
		}
		if(Input.touchCount==0)
		{
			AllowTap=true;
		}
		if(PS.ChangePageIdTouch==-1 && !ShowMini && HideMiniReady && !guitext.ShowInfo)
		{
			if( Application.platform == RuntimePlatform.Android)
			{
				CheckForTapSingleDouble();
			}
			else
			{
				checkSingleDoubleTapPC();
			}
		}
		if(idtouchmove==-1)
		{
			Moved=false;
		}

		//efectos de aparicion y desaparicion de el scroll y botones
		PS.StartShowingControlsAnim();
		PS.StartHidingControlsAnim();
		StartShowMinisAnim();
		StartHideMinisAnim();
		//scroll minis
		//si oprime sobre el se va para esa pagina
		TouchMini();
		MoveMinis();
		//Efecto de info
		guitext.StartShowInfoAnim();//iniciar el efecto cuando se active la bandera
		guitext.StartHideInfoAnim();//iniciar el efecto cuando se se apague la bandera
		guitext.CheckForTapToReturn();
		guitext.CheckMov();
	}
	/// <summary>
	/// Pinch zoom. FirstDistance is taken when either finger begins and is reset to the current
	/// distance after each step, so each frame's change is incremental. Growth must exceed 0.5 px
	/// and shrinkage 1 px. The change is doubled. Example: 200 to 210 gives diff = 20, so in
	/// landscape width grows by 20, height by 20*Aspect, and X moves left by 10 to keep the image
	/// centered while below native size.
	/// </summary>
	void CheckZoom()
	{
		if (Input.touchCount == 2) {
			if (Input.GetTouch (1).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Began) {
				Vector2 firstTouchPos1 = Input.GetTouch (0).position;
				Vector2 firstTouchPos2 = Input.GetTouch (1).position;
				FirstDistance = Vector2.Distance (firstTouchPos1, firstTouchPos2);
			}
			// When one finger of the pinch lifts, the other becomes the pan finger, starting from
			// its current position so the image doesn't jump.
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				FirstPos = Input.GetTouch (1).position;
				idtouchmove = Input.GetTouch (1).fingerId;
			}
			if (Input.GetTouch (1).phase == TouchPhase.Ended) {
				FirstPos = Input.GetTouch (0).position;
				idtouchmove = Input.GetTouch (0).fingerId;
			}
			if (Input.GetTouch (0).phase == TouchPhase.Moved || Input.GetTouch (1).phase == TouchPhase.Moved) {
				Vector2 t1 = Input.GetTouch (0).position;
				Vector2 t2 = Input.GetTouch (1).position;
				AfterMovDistance = Vector2.Distance (t1, t2);
				float diff = (AfterMovDistance - FirstDistance)*2;
				float diff2 = (FirstDistance - AfterMovDistance)*2;
				
				if(AfterMovDistance>FirstDistance+0.5f)//zoom in
				{
					// The larger dimension takes the raw diff and the other takes diff times the
					// current page's Aspect.
					if(PS.width>PS.height)//still image borders or not
					{
						PS.height += diff*PS.Aspect[PS.VinetaCount];
						PS.width += diff;
						
						if(PS.width<PS.ImageSizes[PS.VinetaCount].width)
						{
							PS.X-=diff/2;
						}
						if(PS.height<PS.ImageSizes[PS.VinetaCount].height)
						{
							PS.Y-=(diff*PS.Aspect[PS.VinetaCount])/2;
						}
					}
					else
					{
						if(PS.height>PS.width)
						{
							PS.height += diff;
							PS.width += diff*PS.Aspect[PS.VinetaCount];
							if(PS.height<PS.ImageSizes[PS.VinetaCount].height)
							{
								PS.Y-=diff/2;
							}
							if(PS.width<PS.ImageSizes[PS.VinetaCount].width)
							{
								PS.X-=(diff*PS.Aspect[PS.VinetaCount])/2;
							}
						}
					}
					IsZooming=true;
					FirstDistance = AfterMovDistance;
				}
				else if(AfterMovDistance<FirstDistance-1.0f)//zoom out
				{
					// Zoom out shrinks first, then pulls X and Y back toward XStretched and
					// YStretched. An image narrower or shorter than the screen is centered, and
					// the position is capped at the stretched origin.
					if(PS.width>PS.height)//still image borders or not
					{
						PS.height -= (diff2*PS.Aspect[PS.VinetaCount]);
						PS.width -= diff2;
					}
					else
					{
						PS.height -= diff2;
						PS.width -= (diff2*PS.Aspect[PS.VinetaCount]);
					}
					//movement when is out- left-top 
					if(PS.X<PS.XStretched)
					{
						if(PS.X<0 && PS.X+PS.width>Screen.width)
						{
							if(PS.height>PS.width)
							{
								PS.X+=(diff2*PS.Aspect[PS.VinetaCount])/2;
							}
							else
							{
								PS.X+=(diff2/2);
							}

						}
						if(PS.X<0 && PS.X+PS.width<=Screen.width)
						{
							if(PS.height>PS.width)
							{
								PS.X+=(diff2*PS.Aspect[PS.VinetaCount]);
							}
							else
							{
								PS.X+=(diff2);
							}
						}
						if(PS.width>Screen.width && PS.X>0)
						{
							if(PS.X+PS.width>Screen.width)
							{
								PS.X=-((PS.width-Screen.width)/2);
							}
						}
						if(PS.width<=Screen.width)
						{
							PS.X=(Screen.width-PS.width)/2;
						}
						if(PS.X>PS.XStretched)
							PS.X=PS.XStretched;
					}
					
					if(PS.Y<PS.YStretched)
					{
						if(PS.Y<0 && PS.Y+PS.height>Screen.height)
						{
							if(PS.width>PS.height)
							{
								PS.Y+=(diff2*PS.Aspect[PS.VinetaCount])/2;
							}
							else
							{
								PS.Y+=(diff2/2);
							}
							if(PS.Y>0)
								PS.Y=0;
						}
						if(PS.Y<0 && PS.Y+PS.height<=Screen.height)
						{
							if(PS.width>PS.height)
							{
								PS.Y+=(diff2*PS.Aspect[PS.VinetaCount]);
							}
							else
							{
								PS.Y+=(diff2);
							}
						}
						
						if(PS.height<=Screen.height)
						{
							PS.Y=(Screen.height-PS.height)/2;
						}
						if(PS.Y>PS.YStretched)
							PS.Y=PS.YStretched;
					}
					
					IsZooming=true;
					FirstDistance = AfterMovDistance;
				}
				// The size is clamped between the stretched size and the page's native size. The
				// position above was computed from the unclamped size.
				PS.width=Mathf.Clamp(PS.width,PS.widthStretched,PS.ImageSizes[PS.VinetaCount].width);
				PS.height=Mathf.Clamp(PS.height,PS.heightStretched,PS.ImageSizes[PS.VinetaCount].height);

					
					guiTexture.pixelInset=new Rect (PS.X,PS.Y,PS.width,PS.height);
			}
			
		} else {
			AfterMovDistance = 0;
		}
		// IsZooming stays true until every finger lifts, which stops the release after a pinch
		// from being read as a swipe.
		if (Input.touchCount == 0 && IsZooming == true) {
			IsZooming = false;
		}
	}

	/// <summary>
	/// One-finger pan and swipe. Each Moved frame records the horizontal step and its direction in
	/// Siguiente. Example: a leftward frame of 20 px sets HigherPPSRegistred to 20 and Siguiente to
	/// true, so the release calls PS.ChangeNextPage.
	/// </summary>
	void MoveByTouch()
	{
			if (Input.touchCount == 1) {
				//one touch
				
				for (int i=0; i<Input.touchCount; i++) {
					if (idtouchmove == -1) {
						if (Input.GetTouch (i).phase == TouchPhase.Began) {
							idtouchmove = Input.GetTouch (0).fingerId;
						}
					}
					
					if (Input.GetTouch (i).phase == TouchPhase.Ended) {
						if (idtouchmove == Input.GetTouch (i).fingerId) {
							idtouchmove = -1;
							// A swipe changes page only when the image lies fully within the
							// screen horizontally, that is, not zoomed wider than it.
							if (HigherPPSRegistred > 15 && IsZooming == false && PS.X>=0 && PS.X+PS.width<=Screen.width) {
								if (Siguiente) {
									PS.ChangeNextPage ();
								} else {
									PS.ChangePrevPage ();
								}
								pps = 0;
							}
							HigherPPSRegistred = 0;
						}
						
					}
					if (Input.GetTouch (i).fingerId == idtouchmove) {
						if (Input.GetTouch (i).phase == TouchPhase.Began) {
							FirstPos = Input.GetTouch (i).position;
							ppsXY = FirstPos;
						}
						if (Input.GetTouch (i).phase == TouchPhase.Moved) {
							AfterMovPos = Input.GetTouch (i).position;
							if (AfterMovPos.x < ppsXY.x) {
								pps = ppsXY.x - AfterMovPos.x;
								if (pps > HigherPPSRegistred) {
									HigherPPSRegistred = pps;
								}
								ppsXY.x = AfterMovPos.x;
								Siguiente = true;
							}
							if (AfterMovPos.x > ppsXY.x) {
								pps = AfterMovPos.x - ppsXY.x;
								if (pps > HigherPPSRegistred) {
									HigherPPSRegistred = pps;
								}
								ppsXY.x = AfterMovPos.x;
								Siguiente = false;
							}
							
							// The image pans only along an axis where it exceeds the screen, with
							// a 1*PS.d dead zone. Updating FirstPos keeps each move incremental.
							if (AfterMovPos.x > FirstPos.x + 1 *PS.d && PS.X<PS.XStretched) {
								if (guiTexture.pixelInset.width > Screen.width) {
									PS.X += AfterMovPos.x - FirstPos.x;
									FirstPos.x = AfterMovPos.x;
									Moved = true;
								}
							}
							if (AfterMovPos.x < FirstPos.x - 1 *PS.d) {
								if (guiTexture.pixelInset.width > Screen.width) {
									PS.X -= FirstPos.x - AfterMovPos.x;
									FirstPos.x = AfterMovPos.x;
									Moved = true;
								}
							}
							
							if (AfterMovPos.y > FirstPos.y + 1 *PS.d) {
								if (guiTexture.pixelInset.height > Screen.height) {
									PS.Y += AfterMovPos.y - FirstPos.y;
									FirstPos.y = AfterMovPos.y;
									Moved = true;
								}
							}
							if (AfterMovPos.y < FirstPos.y - 1*PS.d) {
								if (guiTexture.pixelInset.height > Screen.height) {
									PS.Y -= FirstPos.y - AfterMovPos.y;
									FirstPos.y = AfterMovPos.y;
									Moved = true;
								}
							}
							//movimiento image
							if (guiTexture.pixelInset.width < Screen.width) {
							} else if (guiTexture.pixelInset.width > Screen.width) {
								// Keeps the image edges from pulling inside the screen. Example:
								// width 1500 on a 1000 screen gives an X range of [-500, 0].
								PS.X = Mathf.Clamp (PS.X, -(PS.width - Screen.width), 0);
								
							}
							if (guiTexture.pixelInset.height < Screen.height) {
							} else if (guiTexture.pixelInset.height > Screen.height) {
								PS.Y = Mathf.Clamp (PS.Y, -(PS.height - Screen.height), 0);
							}
							
							guiTexture.pixelInset = new Rect (PS.X, PS.Y, PS.width, PS.height);
						}
					}
				}
			} else {
				// With zero or several fingers down, the pan finger is dropped.
				idtouchmove = -1;
			}
	}

	/// <summary>
	/// Mouse drag pan. Its clamp bounds use half the page's native overflow, with PS.XStretched and
	/// PS.YStretched as the upper bounds.
	/// </summary>
	void MoveByClick()
	{
		//click move
		if (Input.GetMouseButtonUp(0)) {
			down = false;
		}
		
		if (down) {
			if (Input.GetMouseButton (0)) {
				AfterMovPos.x = Input.mousePosition.x;
				AfterMovPos.y = Input.mousePosition.y;
				
				if (AfterMovPos.x > FirstPos.x) {
					PS.X += AfterMovPos.x - FirstPos.x;
					FirstPos.x = AfterMovPos.x;
				}
				if (AfterMovPos.x < FirstPos.x) {
					PS.X -= FirstPos.x - AfterMovPos.x;
					FirstPos.x = AfterMovPos.x;
				}
				if (AfterMovPos.y > FirstPos.y) {
					PS.Y += AfterMovPos.y - FirstPos.y;
					FirstPos.y = AfterMovPos.y;
				}
				if (AfterMovPos.y < FirstPos.y) {
					PS.Y -= FirstPos.y - AfterMovPos.y;
					FirstPos.y = AfterMovPos.y;
				}
				PS.X=Mathf.Clamp(PS.X,-((PS.ImageSizes[PS.VinetaCount].width - Screen.width)/2),PS.XStretched);
				PS.Y=Mathf.Clamp(PS.Y,-((PS.ImageSizes[PS.VinetaCount].height - Screen.height)/2),PS.YStretched);
				guiTexture.pixelInset = new Rect (PS.X, PS.Y, PS.width, PS.height);
			}
		}
		
		// Press is handled last, so the frame of the press only records the start point.
		if (Input.GetMouseButtonDown(0)) {
			
			FirstPos.x = Input.mousePosition.x;
			FirstPos.y = Input.mousePosition.y;
			
			down = true;
		}
	}


	/// <summary>
	/// Touch tap state machine. A press records time and position. A release stores the first press
	/// duration, or resets if AllowTap was cleared by movement. A second press counts only while
	/// TmpBetween &lt; LimitTimeTap, and a second release under 0.15 s toggles the thumbnail grid.
	/// If no second press arrives within 0.15 s of an all-fingers-up wait, it is a single tap.
	/// </summary>
	void CheckForTapSingleDouble()
	{
		timetap = Time.timeSinceLevelLoad;
		if(Input.touchCount ==1)
		{
			if(timetapping1==0 && timebetweentappings==0 )
			{
				if(Input.GetTouch(0).phase==TouchPhase.Began)
				{
					FirstPosTap=Input.GetTouch(0).position;
					timetapping1=timetap;

				}
			}
			if(timetapping1>0 && timebetweentappings==0 )
			{
				if(Input.GetTouch(0).phase==TouchPhase.Ended)
				{
					if(AllowTap)
					{
						timetapping1=timetap-timetapping1;
						timebetweentappings=timetap;
					}
					else
					{
						timetapping1=0;
						AllowTap=true;
						AfterMovPosTap.x=0;
						FirstPosTap.x=0;
					}
				}
			}
			if(timetapping1>0 && timebetweentappings>0 && timetapping2==0)
			{
				// TmpBetween is updated only on frames with no touches, so this check uses the gap
				// measured on the last empty frame.
				if(Input.GetTouch(0).phase==TouchPhase.Began && TmpBetween<LimitTimeTap)
				{
					timetapping2=timetap;
				}
			}
			if(timetapping1>0 && timebetweentappings>0 && timetapping2>0)
			{
				if(Input.GetTouch(0).phase==TouchPhase.Ended)
				{
					timetapping2=timetap-timetapping2;
					if(timetapping2<LimitTimeTap)
					{
						// A double tap hides the grid only when it is fully shown. While it is
						// still fading in, the double tap just resets the timers.
						if(ShowMini)
						{
							if(ShowMiniReady)
							{
								StartHideMini=true;
							}
						}
						else
							StartShowMini=true;
						timetapping1=0;
						timetapping2=0;
						timebetweentappings=0;
						TmpBetween=0;
					}
					else
					{
						timetapping1=0;
						timetapping2=0;
						timebetweentappings=0;
						TmpBetween=0;
					}
				}
			}
		}
		if(Input.touchCount==0 && timetapping1>0 && timebetweentappings>0 && timetapping2==0 )
		{
			
			TmpBetween=timetap-timebetweentappings;
			if(TmpBetween>LimitTimeTap && timetapping2==0)
			{
				
				// A single tap toggles the controls only when one of the Ready flags is set, and
				// clearing that flag blocks retriggering during the animation.
				if(PS.ControlsHideReady)
				{
					PS.StartShowingControls=true;
					PS.ControlsHideReady=false;
				}
				else if(PS.ControlsShowReady)
				{
					PS.StartHidingControls=true;
					PS.ControlsShowReady=false;
				}
				timetapping1=0;timebetweentappings=0;TmpBetween=0;
			}
		}
		
		if(Input.touchCount>1)
		{
			timetapping1=0;timebetweentappings=0;TmpBetween=0;timetapping2=0;

			if(Input.GetTouch(0).phase==TouchPhase.Ended)
			{
				AllowTap=true;
				AfterMovPosTap.x=0;
				FirstPosTap.x=0;
			}
		}
	}

	/// <summary>
	/// Mouse version of the same machine. Here TmpBetween is refreshed every frame while waiting,
	/// after the second-press check, so that check sees the previous frame's gap.
	/// </summary>
	void checkSingleDoubleTapPC()
	{
		timetap = Time.timeSinceLevelLoad;

		
		if(timetapping1==0 && timebetweentappings==0 )
		{
			if(Input.GetMouseButtonDown(0))
			{
				timetapping1=timetap;
			}
		}
		if(timetapping1>0 && timebetweentappings==0 )
		{
			if(Input.GetMouseButtonUp(0))
			{
				timetapping1=timetap-timetapping1;
				timebetweentappings=timetap;
			}
		}
		if(timetapping1>0 && timebetweentappings>0 && timetapping2==0)
		{

			if(Input.GetMouseButtonDown(0) && TmpBetween<LimitTimeTap)
			{
				timetapping2=timetap;
			}
			TmpBetween=timetap-timebetweentappings;
			if(TmpBetween>LimitTimeTap && timetapping2==0)
			{
				
				if(PS.ControlsHideReady)
				{
					PS.StartShowingControls=true;
					PS.ControlsHideReady=false;
				}
				else if(PS.ControlsShowReady)
				{
					PS.StartHidingControls=true;
					PS.ControlsShowReady=false;
				}
				timetapping1=0;timebetweentappings=0;TmpBetween=0;
			}

		}
		if(timetapping1>0 && timebetweentappings>0 && timetapping2>0)
		{
			if(Input.GetMouseButtonUp(0))
			{
				timetapping2=timetap-timetapping2;
				if(timetapping2<LimitTimeTap)
				{
					timetapping1=0;
					timetapping2=0;
					timebetweentappings=0;
					TmpBetween=0;
					if(ShowMini)
					{
						if(ShowMiniReady)
						{
							StartHideMini=true;
						}
					}
					else
						StartShowMini=true;
				}
				else
				{
					timetapping1=0;
					timetapping2=0;
					timebetweentappings=0;
					TmpBetween=0;
				}
			}
		}
	}
	void OnGUI()
	{
		guitext.DrawInfo ();
		if(ShowMini)
		{
			// AlphaColor on GUI.color fades the black backdrop and the thumbnails together. Index
			// 0 is skipped, and slot 1 holds a black texture with an empty rect.
			GUI.color=AlphaColor;
			GUI.backgroundColor=Color.white;
			GUI.DrawTexture(PS.Blackr,Black);
			for(int i=1;i<PS.NOP;i++)
			{
				GUI.DrawTexture (Rmini [i], minis [i]);
			}
		}
	}
	void StartShowMinisAnim()
	{
		if(StartShowMini)
		{	
			HideMiniReady=false;
			// ShowMini is set on the first fade frame so the grid draws while it fades in. This
			// also blocks page input in Update at once.
			ShowMini=true;
			AlphaColor.a+=1/20f;
			if(AlphaColor.a>=1)
			{
				AlphaColor= new Color(1,1,1,1);
				StartShowMini=false;
				ShowMiniReady=true;
				AllowTapMini=true;
			}
		}
	}
	void StartHideMinisAnim()
	{
		if(StartHideMini)
		{
			ShowMiniReady=false;
			AllowTapMini=false;
			AlphaColor.a-=1/20f;
			if(AlphaColor.a<=0)
			{
				AlphaColor=new Color(1,1,1,0);
				StartHideMini=false;
				HideMiniReady=true;
				// ShowMini is cleared only at the end, so the grid keeps drawing, and page input
				// stays blocked, throughout the fade-out.
				ShowMini=false;
			}
		}
	}
	void LoadAllMinis()
	{

		 PS.Blackr=new Rect(0,0,Screen.width,Screen.height);
		Black=(Texture)Resources.Load ("texturas/black");
		minis = new Texture[PS.NOP];
		Rmini = new Rect[PS.NOP];

		minis[0]=(Texture)Resources.Load("texturas/black");
		minis[1]=(Texture)Resources.Load("texturas/black");
		for(int i=0;i<PS.NOP;i++)
		{
			Rmini[i]=new Rect(0,0,0,0);
			// Real thumbnails start at index 2 and sit off-screen at -1000 until SetRectsPos
			// places them.
			if(i>1 && i<PS.NOP)
			{
				Rmini[i]=new Rect(-1000,-1000,MiniSize,MiniSize);
				minis[i]=(Texture)Resources.Load("texturas/mr/min/cap2m_"+i);
			}
		}

		
		SetRectsPos ();

	}
	/// <summary>
	/// Grid layout in GUI coordinates (y grows downward). Example: width 800 gives columns =
	/// floor(800/114) = 7 and varx = (800-798+10)/2 = 6. rows = 13/7 ≈ 1.86, so two rows hold 7 and
	/// 5 thumbnails. Re-running this also discards any scroll offset.
	/// </summary>
	void SetRectsPos()
	{
		float columns=Mathf.Floor(Screen.width/(MiniSize+offsetX));
		float rows=(PS.NOP-1)/columns;
		
		float varx=0;
		varx=(Screen.width-((MiniSize+offsetX)*columns)+offsetX)/2;
		
		float vary;
		int nextMini=2;
		vary=offsetY;
		for(int i=0;i<rows;i++)
		{
			vary=(MiniSize+offsetY)*i;
			bool allPlaced=false;
			
			for(int j=0;j<columns;j++)
			{
				if(nextMini>=PS.NOP)
				{
					allPlaced=true;
					break;
				}
				
				Rmini[nextMini]=new Rect((varx+(MiniSize+offsetX)*j),vary+offsetY,MiniSize,MiniSize);
				nextMini++;
			}
			vary+=MiniSize+offsetY;
			if(allPlaced)
				break;
		}
	}
	void TouchMini()
	{
		if(ShowMini)//scrollmini existe para que pueda ser tocado..
		{
			if(AllowTapMini)
			{
				if(Input.GetMouseButtonUp(0))
				{
					for(int i=1;i<PS.NOP;i++)
					{
						// Input.mousePosition has y growing upward, so it is flipped to compare
						// against the GUI rects.
						float mouseGuiY=Screen.height-Input.mousePosition.y;
						if(Input.mousePosition.x>=Rmini[i].x)
						{
							if(Input.mousePosition.x<=Rmini[i].x+Rmini[i].width)
							{
								if(mouseGuiY>=Rmini[i].y)
								{
									if(mouseGuiY<=Rmini[i].y+Rmini[i].height)
									{
										StartHideMini=true;
										// The first thumbnail containing the release point starts
										// the fade-out and sends its index to
										// PS.GoToSpecifiedPage.
										PS.GoToSpecifiedPage(i);
										break;

									}
								}
							}
						}
					}
				}

			}
		}
	}
	/// <summary>
	/// Vertical drag scroll of the thumbnails after a 4*PS.d threshold. Update calls TouchMini
	/// before this, so on the release frame after a drag AllowTapMini is still false and nothing is
	/// selected. The mouse-up branch here then re-enables it.
	/// </summary>
	void MoveMinis()
	{
		if(ShowMini)
		{
			if(Input.GetMouseButtonDown(0))
			{
				MiniFirstPos=Input.mousePosition;
			}
			MiniAfterMovPos=Input.mousePosition;
			if(MiniAfterMovPos.y > MiniFirstPos.y+4*PS.d)
			{
				if(Input.GetMouseButton(0))
				{
					AllowTapMini=false;
					// An upward drag moves the thumbnails up, but only while the last one isn't
					// fully visible yet.
					if(Rmini[PS.NOP-1].y>(Screen.height-MiniSize))
					{
						for(int i=2;i<PS.NOP;i++)
						{
							Rmini[i].y-=(MiniAfterMovPos.y-MiniFirstPos.y);
						}
					}
					MiniFirstPos=MiniAfterMovPos;
				}
			}
			if(MiniAfterMovPos.y<MiniFirstPos.y-4*PS.d)
			{
				if(Input.GetMouseButton(0))
				{
					AllowTapMini=false;
					// A downward drag is allowed only while the first thumbnail's top is above
					// offsetY.
					if(Rmini[2].y<offsetY)
					{
						for(int i=2;i<PS.NOP;i++)
						{
							Rmini[i].y+=(MiniFirstPos.y-MiniAfterMovPos.y);
						}
					}
					MiniFirstPos=MiniAfterMovPos;
				}
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				if(ShowMiniReady)
				{
					AllowTapMini=true;
				}
			}
		}
	}



	/// <summary>
	/// While the next button's commondata.Oprimido is set, its rect is shifted by 5*PS.d and shrunk
	/// to BaseSize-5*PS.d before SetPosAndSize applies it.
	/// </summary>
	void CheckPressedButtons()
	{

		if(PS.next.GetComponent<commondata>().Oprimido)
		{
			PS.next.GetComponent<commondata>().r.x=PS.next.GetComponent<commondata>().Basex+5*PS.d;
			PS.next.GetComponent<commondata>().r.y=PS.next.GetComponent<commondata>().Basey+5*PS.d;
			PS.next.GetComponent<commondata>().r.width=PS.BaseSize-5*PS.d;
			PS.next.GetComponent<commondata>().r.height=PS.BaseSize-5*PS.d;
			PS.next.GetComponent<commondata>().SetPosAndSize();
		}
	}
}
