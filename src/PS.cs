/*
 * Holds the reader's shared static state and logic: the current page index, each page's pixel size
 * and aspect ratio, the page's on-screen rectangle, and the slide-in control bar with its five
 * buttons. The expected order is SetImageSizes once NOP is known, then AssignIU to find and size
 * the bar objects, then LoadTextures followed by PositionatePage1 for every page shown. Each
 * frame, PageChangeForPC or PageChangeForMobil turns button presses into page changes or opens the
 * guitext info panel, and the two controls animations slide the bar in or out. Button geometry
 * lives in each object's commondata.r and reaches the screen through SetPosAndSize.
 */
using UnityEngine;

public class PS : MonoBehaviour
{

	/// <summary>
	/// PageChangeForPC reacts to buttons only while the effect is None.
	/// </summary>
	public enum ChangeOfPageEffect
	{
		None,
		BanishAppearing
	}
	// The effect for each page
	public static ChangeOfPageEffect EfectoPag = ChangeOfPageEffect.None;
	/// <summary>
	/// LastTimeOpenUrl is stamped with Time.timeSinceLevelLoad whenever the last page is reached.
	/// </summary>
	public static float TimeOpenUrl = 0.0f;
	public static float LastTimeOpenUrl = 0.0f;
	public static bool UrlAlreadyOpened;

	// who is been clicked?, true, no?, false
	public static bool AllowClick = false;
    /// <summary>
    /// Set by PositionatePage1: true when the page had to be scaled down to fit, false when it is
    /// shown at native size.
    /// </summary>
    public static bool AllowZoom= false;
    public static int FingerId = -1;
	
	/// <summary>
	/// Full-screen rectangle, refreshed in SetTransbarPosAndButtons.
	/// </summary>
	public static Rect Blackr;

	/// <summary>
	/// Scale factor multiplied into sizes, margins and drag thresholds in PS and guitext.
	/// </summary>
	public static float d;

	public struct Capitulo
	{
		public string NombreCapitulo;

		public string NumeroDeCuadros;
	};

	public static Capitulo[] MareaRoja = new Capitulo[2];

	/// <summary>
	/// Number of pages. It sets the length of ImageSizes and Aspect, and the last page index is NOP
	/// - 1.
	/// </summary>
	public static int NOP;

	// index to get the page
	public static int CapituloActual = 0;

	/// <summary>
	/// Index of the page on screen, 0..NOP-1. Every change to it is followed by LoadTextures and
	/// then PositionatePage1.
	/// </summary>
	public static int VinetaCount;

	public static int Orientation = 0;

	public static bool HasClickedButton = true;

    /// <summary>
    /// fingerId of the touch that began on a bar element, or -1 when there is none. It is shared by
    /// all commondata instances, so only one touch is tracked at a time.
    /// </summary>
    public static int ChangePageIdTouch = -1;

	// these are variables for the comic images
		public static string ActualRootDir;
		/// <summary>
		/// Aspect[i] is always the short side divided by the long side of page i, whatever the
		/// orientation.
		/// </summary>
		public static float[] Aspect;
		/// <summary>
		/// The Stretched values are the working fit; X, Y, width and height copy the final result
		/// written to pixelInset.
		/// </summary>
		public static float heightStretched;
		public static float widthStretched;
		public static float height;
		public static float width;
		public static float X;
		public static float Y;
		public static float XStretched;
		public static float YStretched;
		public static Rect[] ImageSizes;
		// this is to animate the controls
		public static float SpeedTransBar = 4;

		///////this is for the UI of the control bar
		public static float BaseSize;
		///GameObjects to control
		public static GameObject first;
		public static GameObject last;
		public static GameObject next;
		public static GameObject prev;
		public static GameObject transbar;
		public static GameObject info;

		//  this is a variable to aply offset;
		public static float OffsetX;
		public static float OffsetY;
		//this is the base y position for the transbar
		public static float BaseYTransBar;
		//Variables when animating the controls show or hide
		public static bool StartShowingControls;
		public static bool StartHidingControls;
		public static bool ControlsShowReady = false;
		public static bool ControlsHideReady = true;


	// Use this for initialization
	void Start ()
	{
		ActualRootDir = "texturas/mr";

		//this is to configure the comic
		MareaRoja[0].NombreCapitulo = "cap1";
	}

	/// <summary>
	/// Needs ImageSizes filled for all NOP pages. Example: a 1200x800 page gives 800 / 1200 ≈
	/// 0.667, and an 800x1200 page gives the same value.
	/// </summary>
	public static void SetAspects()
	{

		Aspect = new float[NOP];
		for (int x =0; x < NOP; x++)
		{			
			if (ImageSizes[x].width > ImageSizes[x].height)
			{
				Aspect[x] = ImageSizes[x].height / ImageSizes[x].width;
			}
			else
			{
				Aspect[x] = ImageSizes[x].width / ImageSizes[x].height ;
			}
		}		
	}
	
	/// <summary>
	/// Same ratio as SetAspects, but only for the current page, after LoadTextures has refreshed
	/// its size.
	/// </summary>
	public static void SetAspect()
	{
		
			if (ImageSizes[VinetaCount].width > ImageSizes[VinetaCount].height)
			{
				Aspect[VinetaCount] = ImageSizes[VinetaCount].height / ImageSizes[VinetaCount].width;
			}
			else
			{
				Aspect[VinetaCount] = ImageSizes[VinetaCount].width / ImageSizes[VinetaCount].height ;
			}
				
	}
	public static void SetImageSizes()
	{
		
		// Allocates one zeroed rect per page; LoadTextures fills each one when that page is
		// loaded.
		ImageSizes = new Rect[NOP];

	}
	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Replaces page1's texture with the current page: it unloads the old texture, loads the new
	/// one by appending VinetaCount to the path, records its pixel size and updates its aspect.
	/// Example: VinetaCount 3 loads the path ending in MR-Sketchbook3.
	/// </summary>
	public static void LoadTextures()
	{
		Resources.UnloadAsset(GameObject.Find("page1").guiTexture.texture);
		GameObject.Find("page1").guiTexture.texture = (Texture2D)Resources.Load("texturas/mr/sketches/MR-Sketchbook" + VinetaCount.ToString());
		
		ImageSizes[VinetaCount].height = GameObject.Find("page1").guiTexture.texture.height ;
		ImageSizes[VinetaCount].width = GameObject.Find("page1").guiTexture.texture.width ;
		
		SetAspect();

	}

	/// <summary>
	/// Fits the current page to the screen, centred, and writes the result to page1's pixelInset. A
	/// page at least as large as the screen in either dimension is scaled with its aspect kept. A
	/// smaller page stays at native size and clears AllowZoom.
	/// </summary>
	public static void PositionatePage1()
	{

		if (ImageSizes[VinetaCount].width >= Screen.width | ImageSizes[VinetaCount].height >= Screen.height)
		{
			// Landscape page: start at full screen width, with height = width × aspect.
			if (ImageSizes[VinetaCount].width > ImageSizes[VinetaCount].height)
			{				
				widthStretched = Screen.width;
				XStretched = 0;
				//height
				heightStretched = widthStretched * Aspect[VinetaCount];
				
				// If the page is still too tall, remove one pixel of width and aspect pixels of
				// height per step until it fits, recentring X each time. Example: screen 1000x500,
				// page 2000x1200, aspect 0.6: height starts at 600, and after 167 steps width is
				// 833, height ≈ 499.8 and X = 83.5.
				if (heightStretched > Screen.height)
				{
					do
					{
						heightStretched -= Aspect[VinetaCount] ; 
						widthStretched --;
						
						XStretched = (Screen.width - widthStretched) / 2;	
						
					}while(heightStretched > Screen.height); 
					
				}
				
				// Centres the page vertically in the space left over.
				YStretched = (Screen.height - heightStretched) /2;
				
				X = XStretched;
				Y = YStretched;
				width = widthStretched;
				height= heightStretched;
				
				GameObject.Find("page1").guiTexture.pixelInset = new Rect (X, Y, width, height);

			    AllowZoom = true;				
			}
			else
			{	

				// Portrait or square page: start at full screen height with width = height ×
				// aspect, then shrink one pixel of height per step while it is still too wide.
				heightStretched = Screen.height;
				YStretched = 0;
				
				widthStretched = heightStretched  * Aspect[VinetaCount];
				
				if (widthStretched > Screen.width)
				{
					do
					{
						widthStretched -= Aspect[VinetaCount] ; 
						heightStretched --;
						
						YStretched = (Screen.height - heightStretched) / 2;	
						
					}while(widthStretched > Screen.width); 
					
				}

				
				XStretched = (Screen.width - widthStretched) /2;
				
				X = XStretched;
				Y = YStretched;
				width = widthStretched;
				height = heightStretched;
				
				GameObject.Find("page1").guiTexture.pixelInset = new Rect (X, Y, width, height);

				AllowZoom= true;
			}
			
		}
		else//if the image is smaller than the screen
		{
			
			
			// Native size centred on screen; an odd difference gives half-pixel offsets.
			XStretched = (Screen.width - ImageSizes[VinetaCount].width) / 2;
			YStretched = (Screen.height - ImageSizes[VinetaCount].height) / 2;
			
			widthStretched = ImageSizes[VinetaCount].width;
			heightStretched = ImageSizes[VinetaCount].height;
			
			width = widthStretched;
			height = heightStretched;
			
			X = XStretched;
			Y = YStretched;

			GameObject.Find("page1").guiTexture.pixelInset = new Rect (X, Y, width, height);
			
			AllowZoom = false;
		}
		
		
	}
	
	////////////////// this method is to assign the links to each Mobile Gui		
	
	public static void AssignIU()
	{
		// Finds the bar and its five buttons by name; each object must exist and carry a
		// commondata component for the calls below.
		first = GameObject.Find("first");		
		last= GameObject.Find("last");
		next = GameObject.Find("next"); 
		prev = GameObject.Find("prev"); 
		transbar = GameObject.Find("transbar");
		info = GameObject.Find("info");
		
		
		
		// Button side is 53 × d, capped at one sixth of the shorter screen side using integer
		// division. Example: d = 2 on a 600-wide portrait screen gives 106, which is capped to
		// 100.
		BaseSize = 53 * d;

        int size;
        if (Screen.width > Screen.height)
        {
            size = Screen.height;
        }
        else
        {
            size = Screen.width;
        }
            
		if (BaseSize * 6 > size)
		{
			BaseSize = size / 6 ;
		}

		first.GetComponent<commondata>().r.width = BaseSize;
		first.GetComponent<commondata>().r.height = BaseSize;
		
		last.GetComponent<commondata>().r.width = BaseSize; 
		last.GetComponent<commondata>().r.height = BaseSize; 
		
		prev.GetComponent<commondata>().r.width = BaseSize; 
		prev.GetComponent<commondata>().r.height = BaseSize; 
		
		next.GetComponent<commondata>().r.width = BaseSize; 
		next.GetComponent<commondata>().r.height = BaseSize; 
		
		
		OffsetX = 0;
		
		
		// The bar is five buttons wide and 10 × d taller than a button, so the buttons sit inside
		// it.
		transbar.GetComponent<commondata>().r.width = BaseSize * 5;
		transbar.GetComponent<commondata>().r.height = BaseSize + 10 * d; 

		info.GetComponent<commondata>().r.width = BaseSize; 
		info.GetComponent<commondata>().r.height = BaseSize;
          
		
		BaseYTransBar = 5 * d;
		
		OffsetY = 5;
		////////////////////		

		transbar.GetComponent<commondata>().r.y  = - transbar.GetComponent<commondata>().r.height;
		// The bar starts at y = -height, the same hidden position the hide animation returns it
		// to. Each button sits OffsetY × d above the bar's y, and Basey keeps that starting value.
		prev.GetComponent<commondata>().r.y  = transbar.GetComponent<commondata>().r.y +  OffsetY * d; 
		next.GetComponent<commondata>().r.y   = transbar.GetComponent<commondata>().r.y +  OffsetY * d;
		first.GetComponent<commondata>().r.y  = transbar.GetComponent<commondata>().r.y +  OffsetY * d;
		last.GetComponent<commondata>().r.y   =  transbar.GetComponent<commondata>().r.y +  OffsetY * d;
		info.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y +  OffsetY * d;
		
		prev.GetComponent<commondata>().Basey  = transbar.GetComponent<commondata>().r.y +  OffsetY * d; 
		next.GetComponent<commondata>().Basey   = transbar.GetComponent<commondata>().r.y +  OffsetY * d;
		first.GetComponent<commondata>().Basey  = transbar.GetComponent<commondata>().r.y +  OffsetY * d;
		last.GetComponent<commondata>().Basey   =  transbar.GetComponent<commondata>().r.y +  OffsetY * d;
		info.GetComponent<commondata>().Basey = transbar.GetComponent<commondata>().r.y +  OffsetY * d;

		transbar.GetComponent<commondata>().guiTexture.color = new Color(1, 1, 1, .25f); 
		
		SetTransbarPosAndButtons();
	}

	/// <summary>
	/// Centres the bar horizontally and lays out info, first, prev, next and last from left to
	/// right, each starting where the one before ends plus OffsetX × d, then pushes every rect to
	/// its texture. It reads Screen.width, so calling it again re-centres the bar.
	/// </summary>
	public static void SetTransbarPosAndButtons()
	{
		Blackr = new Rect (0.0f,0.0f,Screen.width, Screen.height);
		
		transbar.GetComponent<commondata>().r.x = (Screen.width - transbar.GetComponent<commondata>().r.width) / 2;
		// Order matters here: each x is computed from the x of the button before it.
		info.GetComponent<commondata>().r.x = transbar.GetComponent<commondata>().r.x + OffsetX * d;	
		first.GetComponent<commondata>().r.x = info.GetComponent<commondata>().r.x + info.GetComponent<commondata>().r.width + OffsetX * d;
		prev.GetComponent<commondata>().r.x = first.GetComponent<commondata>().r.x + first.GetComponent<commondata>().r.width + OffsetX * d;
		next.GetComponent<commondata>().r.x = prev.GetComponent<commondata>().r.x  + prev.GetComponent<commondata>().r.width + OffsetX * d;
		last.GetComponent<commondata>().r.x = next.GetComponent<commondata>().r.x  + next.GetComponent<commondata>().r.width + OffsetX * d;
        
		info.GetComponent<commondata>().Basex = transbar.GetComponent<commondata>().r.x +  OffsetX * d;	
		first.GetComponent<commondata>().Basex = info.GetComponent<commondata>().r.x + info.GetComponent<commondata>().r.width +  OffsetX * d;
		prev.GetComponent<commondata>().Basex = first.GetComponent<commondata>().r.x + first.GetComponent<commondata>().r.width +  OffsetX * d;
		next.GetComponent<commondata>().Basex = prev.GetComponent<commondata>().r.x  + prev.GetComponent<commondata>().r.width +  OffsetX * d;
		last.GetComponent<commondata>().Basex = next.GetComponent<commondata>().r.x  + next.GetComponent<commondata>().r.width +  OffsetX * d;
		
		transbar.GetComponent<commondata>().SetPosAndSize();			
		
		prev.GetComponent<commondata>().SetPosAndSize(); 
		next.GetComponent<commondata>().SetPosAndSize(); 
		
		first.GetComponent<commondata>().SetPosAndSize(); 
		last.GetComponent<commondata>().SetPosAndSize(); 
		info.GetComponent<commondata>().SetPosAndSize(); 
	}

	/// <summary>
	/// Mouse path: CheckClickDown marks a pressed button as Oprimido, and on release the first
	/// matching else-if branch runs, so at most one action happens per frame.
	/// </summary>
	public static void PageChangeForPC()
	{
		//here we call the click down method to cheat the system and get the Oprimido bool to return true, 
		//after that we will call the ClickUp to see wich button we are pressing
		first.GetComponent<commondata>().CheckClickDown();
		last.GetComponent<commondata>().CheckClickDown();
		prev.GetComponent<commondata>().CheckClickDown();
		next.GetComponent<commondata>().CheckClickDown();		
        info.GetComponent<commondata>().CheckClickDown();
        
              
        // Buttons act only when no page effect is set.
        if (EfectoPag == ChangeOfPageEffect.None)
        {
			
			if (PS.AllowClick && next.GetComponent<commondata>().CheckClickUp() && next.GetComponent<commondata>().Oprimido)
			{
				next.GetComponent<commondata>().Oprimido = false;
				ChangeNextPage();
			}
			else if (PS.AllowClick && prev.GetComponent<commondata>().CheckClickUp() && prev.GetComponent<commondata>().Oprimido)
			{
				prev.GetComponent<commondata>().Oprimido = false;
				ChangePrevPage();
			}
			else if (PS.AllowClick && first.GetComponent<commondata>().CheckClickUp() && VinetaCount > 0  && first.GetComponent<commondata>().Oprimido)
          	{
				PS.first.GetComponent<commondata>().Oprimido = false;
				PS.VinetaCount = 0;
				PS.LoadTextures();
				PS.PositionatePage1(); 
			}     
			else if (PS.AllowClick && PS.last.GetComponent<commondata>().CheckClickUp() && PS.VinetaCount < (PS.NOP - 1)  && PS.last.GetComponent<commondata>().Oprimido)
            {
				PS.last.GetComponent<commondata>().Oprimido = false;
				PS.VinetaCount = PS.NOP - 1;
				PS.LoadTextures();
				PS.PositionatePage1(); 
				
				PS.LastTimeOpenUrl = Time.timeSinceLevelLoad;
				
			}
			else if(PS.AllowClick && info.GetComponent<commondata>().CheckClickUp() && VinetaCount >= 0  && info.GetComponent<commondata>().Oprimido)
			{
				PS.info.GetComponent<commondata>().Oprimido = false;
				// The panel opens only when fully hidden, so a press during its fade-out is
				// ignored; the layout is recomputed first to match the current screen.
				if (guitext.HideInfoReady)
				{
					guitext.SetPositions();
					guitext.StartShowInfo = true;
					guitext.ShowInfo = true;
				}

			}
            else
            {
                // A frame with no button action clears HasClickedButton.
                PS.HasClickedButton = false;
            }
        }

    }

    /// <summary>
    /// Touch path: the buttons are checked with separate ifs, not else-if. The bar also takes part,
    /// and it is checked last, so a button under the touch claims the shared fingerId before the
    /// bar can. A touch on the bar's empty area is captured and then consumed without any action.
    /// </summary>
    public static void PageChangeForMobil()
    {

        first.GetComponent<commondata>().CheckTouchDown();
        last.GetComponent<commondata>().CheckTouchDown();
        prev.GetComponent<commondata>().CheckTouchDown();
        next.GetComponent<commondata>().CheckTouchDown();
        info.GetComponent<commondata>().CheckTouchDown();
        transbar.GetComponent<commondata>().CheckTouchDown();

      //all the details for the mobil touch to change page
            if (PS.AllowClick &&  next.GetComponent<commondata>().CheckTouchUp() && next.GetComponent<commondata>().Oprimido)
            {
                next.GetComponent<commondata>().Oprimido = false;
                ChangeNextPage();
            }
			
			if (PS.AllowClick && prev.GetComponent<commondata>().CheckTouchUp() && prev.GetComponent<commondata>().Oprimido)
            {
                prev.GetComponent<commondata>().Oprimido = false;
                ChangePrevPage();
            }
			
			if (PS.AllowClick && first.GetComponent<commondata>().CheckTouchUp() && PS.VinetaCount > 0  && PS.first.GetComponent<commondata>().Oprimido)
			{
			    PS.first.GetComponent<commondata>().Oprimido = false;
			    PS.VinetaCount = 0;
			    PS.LoadTextures();
			    PS.PositionatePage1();
			}
			
			if (PS.AllowClick && PS.last.GetComponent<commondata>().CheckTouchUp() && PS.VinetaCount < (PS.NOP - 1) && PS.last.GetComponent<commondata>().Oprimido)
			{
			    PS.last.GetComponent<commondata>().Oprimido = false;
			    PS.VinetaCount = (PS.NOP - 1);
			    PS.LoadTextures();
			    PS.PositionatePage1(); 
			    
			    PS.LastTimeOpenUrl = Time.timeSinceLevelLoad;
			    
			}

            if (PS.AllowClick && info.GetComponent<commondata>().CheckTouchUp() &&  info.GetComponent<commondata>().Oprimido)
            {
                info.GetComponent<commondata>().Oprimido = false;
				if (guitext.HideInfoReady)
				{
					guitext.SetPositions();
					guitext.StartShowInfo = true;
					guitext.ShowInfo = true;
				}
				
            }

			

			if (PS.AllowClick && transbar.GetComponent<commondata>().CheckTouchUp() &&  transbar.GetComponent<commondata>().Oprimido)
			{
				// Releasing on the bar only clears its pressed state, so the tap is swallowed.
				transbar.GetComponent<commondata>().Oprimido = false;
				
			}
		
	}

	/// <summary>
	/// Moves forward one page unless already on the last one; reaching the last page stamps
	/// LastTimeOpenUrl, just as the last button does.
	/// </summary>
	public static void ChangeNextPage()
	{
		if (VinetaCount < NOP - 1)
		{
			VinetaCount++;
			LoadTextures ();
			PositionatePage1 ();
			
			if(VinetaCount == NOP - 1){
				LastTimeOpenUrl = Time.timeSinceLevelLoad;
			}
		}
	}

	/// <summary>
	/// Moves back one page unless already on page 0.
	/// </summary>
	public static void ChangePrevPage()
	{
		if (VinetaCount > 0 )
		{
			VinetaCount--;
			LoadTextures ();
			PositionatePage1 ();
		}
	}

	/// <summary>
	/// Has no range check, so vineta must be in 0..NOP-1 because it indexes ImageSizes and Aspect.
	/// </summary>
	public static void GoToSpecifiedPage(int vineta)
	{
		VinetaCount = vineta;
		LoadTextures ();
		PositionatePage1 ();
	}

	/// <summary>
	/// Runs each frame while StartShowingControls is set, moving the bar SpeedTransBar per call
	/// toward BaseYTransBar with the buttons following. Example: from y -63 at speed 4 with
	/// BaseYTransBar 5, the bar arrives after 17 calls.
	/// </summary>
	public static void StartShowingControlsAnim()
	{
		if (StartShowingControls)
		{
			if (transbar.GetComponent<commondata>().r.y < BaseYTransBar)
			{
				transbar.GetComponent<commondata>().r.y += SpeedTransBar;
                prev.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
                next.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
                first.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
                last.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
				info.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
                // Snaps to the rest position so y never passes BaseYTransBar, and marks the bar as
                // shown.
                if (transbar.GetComponent<commondata>().r.y >= BaseYTransBar)
                {
					transbar.GetComponent<commondata>().r.y = BaseYTransBar;
                    ControlsShowReady = true;
                    prev.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
                    next.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
                    first.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
                    last.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
					info.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
                }				
			}
			else
			{
				// The request clears on the call after arrival.
				StartShowingControls = false;
			}

			// Pushes every rect into its texture on each call; changes to r are not visible until
			// SetPosAndSize runs.
			transbar.GetComponent<commondata>().SetPosAndSize();
			prev.GetComponent<commondata>().SetPosAndSize();
			next.GetComponent<commondata>().SetPosAndSize();
			first.GetComponent<commondata>().SetPosAndSize();
			last.GetComponent<commondata>().SetPosAndSize();
			info.GetComponent<commondata>().SetPosAndSize();

		}
	}

	/// <summary>
	/// Reverse slide toward -height, the hidden position AssignIU starts from; it sets
	/// ControlsHideReady on arrival.
	/// </summary>
	public static void StartHidingControlsAnim()
	{
		if (StartHidingControls)
		{
			if (transbar.GetComponent<commondata>().r.y > -transbar.GetComponent<commondata>().r.height  )
			{
				transbar.GetComponent<commondata>().r.y -= SpeedTransBar;
				prev.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
				next.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
				first.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
				last.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
				info.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
				if (transbar.GetComponent<commondata>().r.y <= -transbar.GetComponent<commondata>().r.height )
				{					
					transbar.GetComponent<commondata>().r.y = -transbar.GetComponent<commondata>().r.height;	
					prev.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
					next.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
					first.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
					last.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
					info.GetComponent<commondata>().r.y = transbar.GetComponent<commondata>().r.y + OffsetY * PS.d;
					ControlsHideReady = true;
				}				
			}
			else
			{
				StartHidingControls = false;
			}
			transbar.GetComponent<commondata>().SetPosAndSize();			
			transbar.GetComponent<commondata>().SetPosAndSize();
			prev.GetComponent<commondata>().SetPosAndSize();
			next.GetComponent<commondata>().SetPosAndSize();
			first.GetComponent<commondata>().SetPosAndSize();
			last.GetComponent<commondata>().SetPosAndSize();
			info.GetComponent<commondata>().SetPosAndSize();

		}
	}

}
