/*
 * Drives the menu panels and saved settings. Awake restores the frame-rate limit, FPS display flag
 * and quality level from PlayerPrefs and copies them into the graphics sliders. Start then settles
 * the language on "de" or "en" and counts launches to decide whether to show the rating prompt.
 * Each Open method first calls CloseAllMenus, so only one panel shows at a time. Update maps the
 * Menu and Escape keys onto those methods.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
	public string systemLanguage;
	
	/// <summary>
	/// Launch counter stored under "appStartCount"; it stops growing once it reaches 3.
	/// </summary>
	private int appStartCount;
	/// <summary>
	/// Becomes 1 once the more-apps panel has been opened, which stops the rating prompt on later
	/// starts.
	/// </summary>
	private int appWasRated;
	
	private float lastBackPressed;

	private int maxFPS;
	private int qualityLevel;
	
	private bool changedMenu;
	public bool showFPS;

	public GameObject grafikMenu;
	public GameObject sprachMenu;
	public GameObject mehrAppsMenu;
	public GameObject appBeendenMenu;
	public GameObject hauptMenu;
	public GameObject appBewertenMenu;
	public GameObject doppelTabExit;
	public GameObject doppelTabMenu;
	public GameObject infoMenu;
	public GameObject appBewertenAuswahlMenu;
	
	public Slider fpsSlider;
	public Slider qualitySlider;
	
	public Text fpsSliderText;
	public Text qualitySliderText;

	public GameObject themenAuswahl;

	private LanguageManager thisLanguageManager;

	void Awake()
	{
		maxFPS = PlayerPrefs.GetInt("maxFPS", 60);
		showFPS = PlayerPrefs.GetInt("showFPS", 0) == 1;
		// vSyncCount must be 0, otherwise Unity ignores Application.targetFrameRate and the stored
		// limit has no effect.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = maxFPS;
		
		// The graphics panel is switched on while its sliders and labels are filled in, then off
		// again, so it starts hidden.
		grafikMenu.SetActive(true);
		qualityLevel = PlayerPrefs.GetInt("qualityLevel", 0);
		QualitySettings.SetQualityLevel(qualityLevel);
		
		fpsSlider.value = maxFPS;
		fpsSliderText.text = "FPS Limit: " + maxFPS;
		
		qualitySlider.value = qualityLevel;
		qualitySliderText.text = "Quality: " + qualityLevel;
		
		grafikMenu.SetActive(false);
	}

	// Use this for initialization
	void Start ()
	{
		thisLanguageManager = LanguageManager.Instance;

		// A stored language is kept; only without one is the system language detected.
		systemLanguage = PlayerPrefs.GetString("language");

		Debug.Log ("Sprache erkannt: " + thisLanguageManager.GetSupportedSystemLanguageCode());

		//Wenn wir noch keine Sprpache ausgewählt haben
		if (PlayerPrefs.GetString("language") != "de" && PlayerPrefs.GetString("language") != "en")
		{
			//Aktuelle Systemsprache zu string wandeln
			systemLanguage = thisLanguageManager.GetSupportedSystemLanguageCode();
			
			//Wenn die Systemsprache deutsch ists, dann einfach auf "de" stellen, egal welche Art von Germany
			if (systemLanguage == "de" ||
			    systemLanguage == "de-DE" ||
			    systemLanguage == "de-CH" ||
			    systemLanguage == "de-AT" ||
			    systemLanguage == "de-LU")
			{
				systemLanguage = "de";
			}
			else
			{
				systemLanguage = "en";
			}
		}

		//Sprache speichern
		PlayerPrefs.SetString("language", systemLanguage);
		
		systemLanguage = PlayerPrefs.GetString("language");
		
		//Daten laden
		thisLanguageManager.ChangeLanguage(systemLanguage);

		// Example: a fresh install reads 0 and stores 1, and the third launch reads 2 and stores
		// 3. From the fourth launch on the value stays 3, and the rating panel opens on every
		// start until appWasRated is set.
		appStartCount = PlayerPrefs.GetInt("appStartCount");
		appWasRated = PlayerPrefs.GetInt("appWasRated");
		
		if(appStartCount <= 2)
		{
			appStartCount++;
			PlayerPrefs.SetInt("appStartCount", appStartCount);
		}
		else if(appStartCount >= 3 && appWasRated == 0)
		{
			appBewertenMenu.SetActive(true);
		}

		fpsSlider.value = maxFPS;
		fpsSliderText.text = "FPS Limit: " + maxFPS;
	}

	//Button: Sprache wechseln
	public void ChangeLanguage ()
	{
		// Flips between the only two codes Start leaves behind; any other value would be reapplied
		// and saved unchanged.
		if (systemLanguage == "de")
		{
			systemLanguage = "en";
		}
		else if (systemLanguage == "en")
		{
			systemLanguage = "de";
		}
		
		thisLanguageManager.ChangeLanguage (systemLanguage);
		
		PlayerPrefs.SetString ("language", systemLanguage);
	}

	void Update()
	{
		if(changedMenu == true)
		{
			changedMenu = false;
		}
		
		if (Input.GetKeyUp(KeyCode.Menu) == true)
		{
			OpenHauptMenu();
		}
  
  		// Escape works from the innermost state outwards: a sub-panel returns to the main menu,
  		// the main menu closes, and the theme picker closes. Only with nothing open does
  		// double-tap exit run. Example: a press at t=10 s stores 10 and shows the hint, and a
  		// press at t=11 s passes 11.5 > 11 and quits. On the WP8 player the first press already
  		// quits.
  		if (Input.GetKeyUp(KeyCode.Escape) == true)
		{

			if(IsAnyMenuButHauptMenuOpen() == true)
			{
				OpenHauptMenu();
			}
			else if (hauptMenu.activeInHierarchy == true)
			{
				CloseMenu();
			}
			else if(themenAuswahl.activeInHierarchy == true)
			{
				themenAuswahl.SetActive(false);
			}
			else if((lastBackPressed + 1.5f) > Time.time || Application.platform == RuntimePlatform.WP8Player)
			{
				Application.Quit();
			}
			else
			{
				lastBackPressed = Time.time;
				doppelTabExit.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// appBewertenMenu and both double-tap hints are not checked, so they never count as an open
	/// menu.
	/// </summary>
	public bool IsAnyMenuOpen()
	{
		bool isAnyMenuOpen = false;
		
		if(grafikMenu.activeInHierarchy == true ||
		   sprachMenu.activeInHierarchy == true ||
		   mehrAppsMenu.activeInHierarchy == true ||
		   appBeendenMenu.activeInHierarchy == true ||
		   hauptMenu.activeInHierarchy == true ||
		   infoMenu.activeInHierarchy == true ||
		   appBewertenAuswahlMenu.activeInHierarchy == true)
		{
			isAnyMenuOpen = true;
		}
		
		return isAnyMenuOpen;
	}
	
	/// <summary>
	/// Same check without hauptMenu, so Escape from a sub-panel leads back to the main menu.
	/// </summary>
	public bool IsAnyMenuButHauptMenuOpen()
	{
		bool isAnyMenuOpen = false;
		
		if(grafikMenu.activeInHierarchy == true ||
		   sprachMenu.activeInHierarchy == true ||
		   mehrAppsMenu.activeInHierarchy == true ||
		   appBeendenMenu.activeInHierarchy == true ||
		   infoMenu.activeInHierarchy == true ||
		   appBewertenAuswahlMenu.activeInHierarchy == true)
		{
			isAnyMenuOpen = true;
		}
		
		return isAnyMenuOpen;
	}
	
	public void OpenGrafikMenu ()
	{
		CloseAllMenus ();
		grafikMenu.SetActive (true);
	}

	public void OpenAppBewertenAuswahlMenu()
	{
		CloseAllMenus();
		appBewertenAuswahlMenu.SetActive(true);
	}
	
	public void OpensprachMenu ()
	{
		CloseAllMenus ();
		sprachMenu.SetActive (true);
	}
	
	public void OpenMehrAppsMenu ()
	{
		// Opening this panel marks the app as rated, so Start no longer shows the rating prompt.
		PlayerPrefs.SetInt ("appWasRated", 1);
		
		CloseAllMenus ();
		mehrAppsMenu.SetActive (true);
	}
	
	public void OpenAppBeendenMenu ()
	{
		CloseAllMenus ();
		appBeendenMenu.SetActive (true);
	}
	
	public void OpenHauptMenu ()
	{
		CloseAllMenus ();
		hauptMenu.SetActive (true);
	}
	
	/// <summary>
	/// If IsAnyMenuOpen sees a panel, everything closes; otherwise the main menu opens on top of
	/// any uncounted panel such as appBewertenMenu.
	/// </summary>
	public void ToggleHauptMenu ()
	{
		if (IsAnyMenuOpen () == true)
		{
			CloseAllMenus ();
		}
		else
		{
			hauptMenu.SetActive (true);
		}
	}
	
	public void OpenAppBewertenMenu ()
	{
		CloseAllMenus ();
		appBewertenMenu.SetActive (true);
	}
	
	public void OpenInfoMenu ()
	{
		CloseAllMenus ();
		infoMenu.SetActive (true);
	}

	public void CloseMenu ()
	{
		hauptMenu.SetActive (false);
	}

	public void CloseAllMenus ()
	{
		grafikMenu.SetActive (false);
		sprachMenu.SetActive (false);
		mehrAppsMenu.SetActive (false);
		appBeendenMenu.SetActive (false);
		hauptMenu.SetActive (false);
		appBewertenMenu.SetActive (false);
		infoMenu.SetActive (false);
		appBewertenAuswahlMenu.SetActive(false);
	}
	
	public void QuitApp ()
	{
		Application.Quit ();
	}
	
	public void ChangeFps ()
	{
		// The slider is read only while it is active in the hierarchy; otherwise the current
		// maxFPS is saved and applied again.
		if(fpsSlider.IsActive() == true)
		{
			maxFPS = (int)fpsSlider.value;
			
			fpsSliderText.text = "FPS Limit: " + maxFPS;
		}
		
		PlayerPrefs.SetInt("maxFPS", maxFPS);
		Application.targetFrameRate = maxFPS;
	}
	
	public void ChangeGraphics ()
	{
		if(qualitySlider.IsActive() == true)
		{	
			qualityLevel = (int)qualitySlider.value;
			
			qualitySliderText.text = "Quality: " + qualityLevel;
		}
		
		PlayerPrefs.SetInt("qualityLevel", qualityLevel);
		QualitySettings.SetQualityLevel(qualityLevel);
	}
	
	/// <summary>
	/// Toggles the flag and stores it as 1 or 0, the form Awake reads back.
	/// </summary>
	public void ShowFPS()
	{
		if(showFPS == false)
		{
			showFPS = true;
			PlayerPrefs.SetInt("showFPS", 1);
		}
		else if(showFPS == true)
		{
			showFPS = false;
			PlayerPrefs.SetInt("showFPS", 0);
		}
	}
	
	public void OpenGooglePlayStore()
	{
		Application.OpenURL("market://search?q=pub:AlleRa.de");
	}
	
	public void OpenAmazonAppStore()
	{
		Application.OpenURL("http://www.amazon.de/s?ie=UTF8&field-keywords=Totalschaden&index=mobile-apps&search-type=ss");
	}
	
	public void OpenWindowsPhoneStore()
	{
		Application.OpenURL("http://www.windowsphone.com/de-de/store/publishers?publisherId=AlleRa&appId=YOUR_APP_ID");
	}
	
	public void OpenAppleAppStore()
	{
	}
}
