/*
 * Shows a centred, scrollable IMGUI window of category buttons when this object is clicked, and
 * stops game time while the window is open. A click on the object toggles showMenu and
 * Time.timeScale, Update lets a touch drag scroll the list, and OnGUI draws the window through
 * DoMyWindow. Picking a category sends its index to guicontroller.Kategorie and closes the window;
 * the close button also closes it. Both paths set timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class KartegorieMenu : MonoBehaviour {

    public GUIController guicontroller;
    /// <summary>
    /// The screen size is read only in Awake, so the window keeps its first centring after a
    /// resolution or orientation change.
    /// </summary>
    private int screenWidth;
    private int screenHeight;
    public int windowWidth;
    public int windowHeight;
    private Rect windowRect;
    public bool showMenu;
    public GUIStyle style;
    public Vector2 scrollPosition;
    public Rect scrollviewPlacer;
    public Vector2 WidthHeight;

    void Awake()
    {
        screenWidth = Screen.width;
        screenHeight = Screen.height;

        // Centres the window with integer division: a 1920 by 1080 screen and a 600 by 400 window
        // give x 660 and y 340. windowWidth and windowHeight must be set before Awake runs, for
        // example in the Inspector.
        windowRect = new Rect(screenWidth / 2 - windowWidth / 2, screenHeight / 2 - windowHeight / 2, windowWidth, windowHeight);
    }

    void Update()
    {
        // The first finger's drag scrolls once a frame, however many fingers touch.
        if (Input.touchCount > 0)
        {
            if (showMenu)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
					// A drag that would take scrollPosition.y above 1020 or below 0 is dropped
					// whole rather than clamped. At 1000, a delta of 15 doubles to 30 and would
					// give 1030, so the position stays at 1000.
					if (scrollPosition.y + Input.GetTouch(0).deltaPosition.y * 2 <= 1020)
                    {
						if (scrollPosition.y + Input.GetTouch(0).deltaPosition.y * 2  >= 0)
                        {

							scrollPosition.y += Input.GetTouch(0).deltaPosition.y * 2;
                        }
                    }
                   
                }
            }

        }
    }

    /// <summary>
    /// Unity calls this for a click on this object's collider, and each click flips showMenu and
    /// switches timeScale between 0 and 1.
    /// </summary>
    void OnMouseDown()
    {
        if (!showMenu)
        {
            showMenu = true;
            // Game time is frozen while the menu shows and restored whenever it closes.
            Time.timeScale = 0;
        }
        else if (showMenu)
        {
            showMenu = false;
            Time.timeScale = 1;
        }
    }


   void OnGUI()
    {
        if (showMenu)
        {
            // Window id 1 identifies the window across OnGUI calls. The returned rect is stored so
            // that the laid-out size and position carry over to the next frame.
            windowRect = GUILayout.Window(1, windowRect, DoMyWindow, string.Empty);
        }
    }

    void DoMyWindow(int windowID)
    {
       
        // The scroll view sits in a group placed by scrollviewPlacer and sized by WidthHeight, so
        // only the buttons inside it scroll.
        GUI.BeginGroup(scrollviewPlacer);

			scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width (WidthHeight.x), GUILayout.Height (WidthHeight.y));

        // Each button passes its own literal index, 0 through 20 in list order. Reordering or
        // inserting buttons means updating these indices so that each label stays with its
        // category.
        if (GUILayout.Button("Deine Mutter", style))
         {
             guicontroller.Kategorie(0);
             showMenu = false;
         }
         if (GUILayout.Button("Hipster",style))
         {
             guicontroller.Kategorie(1);
             showMenu = false;
         }
         if (GUILayout.Button("Auto",style))
         {
             guicontroller.Kategorie(2);
             showMenu = false;
         }
         if (GUILayout.Button("Fussball",style))
         {
             guicontroller.Kategorie(3);
             showMenu = false;
         }
         if (GUILayout.Button("Bier",style))
         {
             guicontroller.Kategorie(4);
             showMenu = false;
         }
         if (GUILayout.Button("Party",style))
         {
             guicontroller.Kategorie(5);
             showMenu = false;
         }
         if (GUILayout.Button("Büro",style))
         {
             guicontroller.Kategorie(6);
             showMenu = false;
         }
         if (GUILayout.Button("Detektiv",style))
         {
             guicontroller.Kategorie(7);
             showMenu = false;
         }
         if (GUILayout.Button("Studenten",style))
         {
             guicontroller.Kategorie(8);
             showMenu = false;
         }
         if (GUILayout.Button("Schule",style))
         {
             guicontroller.Kategorie(9);
             showMenu = false;
         }
         if (GUILayout.Button("Arzt",style))
         {
             guicontroller.Kategorie(10);
             showMenu = false;
         }
         if (GUILayout.Button("Soldaten",style))
         {
             guicontroller.Kategorie(11);
             showMenu = false;
         }
         if (GUILayout.Button("Kinder",style))
         {
             guicontroller.Kategorie(12);
             showMenu = false;
         }
         if (GUILayout.Button("Halloween",style))
         {
             guicontroller.Kategorie(13);
             showMenu = false;
         }
         if (GUILayout.Button("Tier",style))
         {
             guicontroller.Kategorie(14);
             showMenu = false;
         }
         if (GUILayout.Button("Weihnachten",style))
         {
             guicontroller.Kategorie(15);
             showMenu = false;
         }
         if (GUILayout.Button("Urlaub",style))
         {
             guicontroller.Kategorie(16);
             showMenu = false;
         }
         if (GUILayout.Button("Versaut",style))
         {
             guicontroller.Kategorie(17);
             showMenu = false;
         }
         if (GUILayout.Button("Blondinen",style))
         {
             guicontroller.Kategorie(18);
             showMenu = false;
         }
         if (GUILayout.Button("Motorrad",style))
         {
             guicontroller.Kategorie(19);
             showMenu = false;
         }
         if (GUILayout.Button("Politiker",style))
         {
             guicontroller.Kategorie(20);
             showMenu = false;
         }
        

			GUILayout.EndScrollView();

        GUI.EndGroup();

        // A category picked above has closed the menu, so game time comes back.
        if (!showMenu)
        {
            Time.timeScale = 1;
        }

        // Drawn after the group ends, outside the scroll view, so it stays in place whatever the
        // scroll position.
        if (GUILayout.Button("Schließen",style))
         {
             showMenu = false;
             Time.timeScale = 1;
         }
        
}
}
