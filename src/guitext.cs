/*
 * Builds, fades and scrolls a full-screen panel of nine stacked text entries drawn with
 * immediate-mode GUI; the last entry is a tappable button that opens a web page. SetInfo must run
 * first: it loads the font and backdrop, fills the texts and calls SetPositions, which measures
 * each entry at the current width and stacks their Y positions. The other static methods are meant
 * to run once per frame. The show and hide animations step alpha and flip the ready flags,
 * DrawInfo paints while ShowInfo is set, CheckMov shifts every Y while dragging, and
 * CheckForTapToReturn starts the hide. All state is static and shared with PS, which opens the
 * panel by setting StartShowInfo and ShowInfo.
 */
using UnityEngine;

public class guitext : MonoBehaviour
{
    /// <summary>
    /// Parallel arrays indexed 0..8: continfo holds the GUI content, heightinfo its measured
    /// height, infos the raw text and Ys the top of each entry. All of them must keep length 9 to
    /// match the fixed loops.
    /// </summary>
    public static GUIContent[] continfo = new GUIContent[9];
    public static float widthinfo;
    public static float offsetinfo;
    /// <summary>
    /// One shared style is used both for measuring and for drawing; DrawInfo changes its alignment
    /// and text color as it goes.
    /// </summary>
    public static GUIStyle estilo = new GUIStyle();
    public static float[] heightinfo = new float[9];
    public static string[] infos = new string[9];
    public static float[] Ys = new float[9];
    public static Texture white;
    public static Font fuente;
    public static float MaxYlink3;

    Rect GUIRect;

    /// <summary>
    /// Panel opacity, kept between 0 and 1 by the two animations, and applied to the whole GUI
    /// color while drawing.
    /// </summary>
    public static float alpha = 0.0f;
    /// <summary>
    /// StartShowInfo and StartHideInfo request a fade, ShowInfo means the panel is on screen,
    /// ShowInfoReady means it is fully shown, and HideInfoReady means it is fully hidden so a new
    /// show may start.
    /// </summary>
    public static bool StartShowInfo = false;
    public static bool StartHideInfo = false;
    public static bool ShowInfo = false;
    public static bool ShowInfoReady = false;
    public static string[] URls = new string[3];
    public static bool HideInfoReady = true;
    /// <summary>
    /// Drag anchor; it is moved to the current pointer after each applied scroll step, so each
    /// frame moves the content only by the new delta.
    /// </summary>
    public static Vector2 firstpos;
    public static Vector2 aftermovpos;
    /// <summary>
    /// Cleared by a drag or by pressing the link, so that release does not also close the panel;
    /// CheckMov sets it again on mouse release.
    /// </summary>
    public static bool AllowReturn = true;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Must run before DrawInfo or SetPositions, because it creates the GUIContent objects they
    /// read.
    /// </summary>
    public static void SetInfo()
    {
        fuente = (Font)Resources.Load("font");
        white = (Texture)Resources.Load("texturas/white");


        estilo.alignment = TextAnchor.UpperLeft;
        estilo.wordWrap = true;


        infos[0] = "SINOPSIS";
        infos[1] = "''Marea Roja''";
        infos[2] = "El primer comic de Acapulco, narra la aparicion de una inusual marea roja mientras la poblacion ignora este acontecimiento. Solo ''Neque'' un ''milusos'' de Renacimiento se da cuenta de que algo raro sucede en las playas de Acapulco, en una de sus guardias nocturnas como vigilante de un hotel de la Costera, ha visto raros seres en el mar y se lo cuenta a ''Ereida'', mesera de prestigioso restaurante del puerto y cantante de rock en un bar de la Condesa. Mientras ''Susi'' una nueva edecan de prestigiosa agencia publicitaria protagonizara el romance con el \"Brodi\" un simpatico, gordito y negro puchunco, pinche de hotel que sera el afortunado galan de esta historia.Pero ni la poblacion de acapulco, ni ninguno de ellos se imaginan el acontecimiento marino en el que estan inmersos y los cambios que repercutiran en el afamado puerto turistico.";
        infos[3] = "CREDITOS";
        infos[4] = "Historia: Autor Ejemplo ";
        infos[5] = "Dibujo: Dibujante Ejemplo";
        infos[6] = "Adaptacion digital: Programador Ejemplo";
        infos[7] = "MAS INFORMACION";
        infos[8] = "https://www.facebook.com/ejemplocomic";

        for (int x = 0; x < 9; x++)
        {
            continfo[x] = new GUIContent();
            continfo[x].text = infos[x];
        }

        SetPositions();
    }

   public static void SetPositions()
    {
        // Side margin is 25 scaled by PS.d, and the text width is the screen width minus both
        // margins, so calling this again follows screen size changes.
        offsetinfo = PS.d * 25;
        widthinfo = Screen.width - offsetinfo * 2;
        for (int x = 0; x < 9; x++)
        {
            heightinfo[x] = estilo.CalcHeight(continfo[x], widthinfo);
            if (x == 0)
            {
                Ys[x] = 10;
            }
            else
            {
                // Each entry starts 15 below the bottom of the one before; the last entry gets
                // only 5, keeping it close to its heading. Example: Ys[0] = 10 and heightinfo[0] =
                // 20 give Ys[1] = 45.
                Ys[x] = Ys[x - 1] + heightinfo[x - 1] + 15;
                if (x == 8)
                {
                    Ys[x] = Ys[x - 1] + heightinfo[x - 1] + 5;
                }
            }
        }

        // Resting Y of the last entry. CheckMov lets content move back down only while Ys[8] is
        // above this value.
        MaxYlink3 = Ys[8];
    }

    void SetGuisPos()
    {
        GUIRect = new Rect(0, 0, 0, 0);
    }
    public static void DrawInfo()
    {

        // Draws only while ShowInfo is set. The white texture is tinted by GUI.color, so alpha
        // fades the backdrop and the text together.
        if (ShowInfo)
        {
            GUI.skin.font = fuente;
            estilo.alignment = TextAnchor.UpperCenter;
            GUI.color = new Color(1, 1, 1, alpha);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), white);

            for (int x = 0; x < 9; x++)
            {
                if (x < 8)
                {
                    estilo.normal.textColor = Color.white;
                    // A fixed label height of 1920 keeps long wrapped text from being clipped;
                    // only the top, Ys[x], matters.
                    GUI.Label(new Rect(offsetinfo, Ys[x], widthinfo, 1920), continfo[x], estilo);


                }
                else
                {
                    estilo.normal.textColor = Color.black;
                    // The last entry is a button sized to its measured height plus 25. The page
                    // opens only while AllowReturn is true, so a release that ends a drag is
                    // ignored.
                    if (GUI.Button(new Rect(offsetinfo, Ys[x], widthinfo, heightinfo[x] + 25), continfo[x], estilo) && AllowReturn)
                    {
                        Application.OpenURL("https://www.facebook.com/ejemplocomic");

                        // Stops the same release from also closing the panel through
                        // CheckForTapToReturn.
                        AllowReturn = false;
                    }
                }
            }


        }

    }

    /// <summary>
    /// Each call raises alpha by 0.05, so a full fade-in takes about 20 calls. It also reruns
    /// SetPositions so the layout follows the screen during the fade.
    /// </summary>
    public static void StartShowInfoAnim()
    {
        if (StartShowInfo && ShowInfo)
        {
            // Marks the panel as not hidden, so PS will not restart the show while it is fading
            // in.
            HideInfoReady = false;
            if (alpha < 1.0f)
            {
                SetPositions();
                alpha += 0.05f;
                if (alpha > 1.0f)
                {
                    alpha = 1.0f;
                }

            }

            // Once fully opaque, the show request ends, and taps and drags are accepted through
            // ShowInfoReady.
            if (alpha >= 1.0f)
            {
                StartShowInfo = false;
                ShowInfoReady = true;
            }
        }
    }

    /// <summary>
    /// Mirror of the show animation: lowers alpha by 0.05 per call, then clears ShowInfo so
    /// DrawInfo stops and the info button can open the panel again.
    /// </summary>
    public static void StartHideInfoAnim()
    {
        if (StartHideInfo && ShowInfo)
        {
            // Turns off dragging and tap-to-close while the panel fades out.
            ShowInfoReady = false;
            if (alpha > 0.0f)
            {
                alpha -= 0.05f;
                if (alpha < 0.0f)
                {
                    alpha = 0.0f;
                }

            }

            if (alpha <= 0.0f)
            {
                StartHideInfo = false;
                HideInfoReady = true;
                ShowInfo = false;
            }

        }
    }

    public static void CheckForTapToReturn()
    {

        // Only a release with the panel fully shown and no drag or link press in progress starts
        // the hide; StartHideInfoAnim does the rest.
        if (Input.GetMouseButtonUp(0) && ShowInfo && ShowInfoReady && AllowReturn)
        {
            StartHideInfo = true;
        }


    }

    /// <summary>
    /// Moves all entries together by the vertical pointer travel since firstpos. Travel under 3 ×
    /// PS.d is ignored, so a tap is not taken as a drag.
    /// </summary>
    public static void CheckMov()
    {
        if (ShowInfo && ShowInfoReady)
        {
            if (Input.GetMouseButtonDown(0))
            {
                firstpos = Input.mousePosition;
            }


            //this is for the down movement
            if (Input.GetMouseButton(0))
            {
                Vector3 pointer = Input.mousePosition;
                // Mouse y grows upward while GUI y grows downward, so an upward drag subtracts the
                // delta from every Y. This only happens while the last entry's top is lower than
                // Screen.height - 45. Example: firstpos.y = 100, pointer at 130, d = 1: 130 > 103,
                // so every Ys drops by 30.
                if (pointer.y > firstpos.y + 3 * PS.d)
                {
                    AllowReturn = false;
                    if (Ys[8] > Screen.height - 45)
                    {
                        for (int x = 0; x < 9; x++)
                        {
                            Ys[x] -= Input.mousePosition.y - firstpos.y;
                        }
                        // Re-anchors at the pointer so the next frame adds only new movement.
                        firstpos = Input.mousePosition;
                    }
                }
              
            }

            //this is fot he up movement
            if (Input.GetMouseButton(0))
            {
                Vector3 pointer = Input.mousePosition;
                // A downward drag adds the travel to every Y, but only while Ys[8] is still above
                // its laid-out value MaxYlink3.
                if (pointer.y < firstpos.y - 3 * PS.d)
                {
                    AllowReturn = false;
                    if (Ys[8] < MaxYlink3)
                    {
                        for (int x = 0; x < 9; x++)
                        {
                            Ys[x] += firstpos.y - Input.mousePosition.y;
                        }
                        firstpos = Input.mousePosition;
                    }
                }
              
            }

            // Release re-enables the tap-to-close and link checks for the next press.
            if (Input.GetMouseButtonUp(0))
            {
                AllowReturn = true;
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
