/*
 * Shows longString in an immediate-mode scroll view below a reserved top strip. Start launches Go,
 * which waits executionWait seconds, then sizes the view from the screen and reads the stored font
 * size. OnGUI draws with whatever values are current on each GUI event.
 */
using UnityEngine;
using System.Collections;

public class Scrollview : MonoBehaviour
{
	public Plugin plugin;
	public GameObject witzeStart;

	public GUIStyle schriftStyle;
	public Vector2 scrollPosition;

	public string longString;

	public Rect scrollviewPlacer;

	public Vector2 WidthHeight;
	public float executionWait;
	public int KeepTopPixelSpace;
	public int KeepButtomPixelSpace;

	void Start () 
	{
		StartCoroutine (Go ());
	}

	void OnGUI()
	{
		GUI.BeginGroup (scrollviewPlacer);
		
		scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width (WidthHeight.x), GUILayout.Height (WidthHeight.y));
		GUILayout.Label (longString,schriftStyle);
		GUILayout.EndScrollView ();
		
		GUI.EndGroup ();
	}

	IEnumerator Go()
	{
		yield return new WaitForSeconds(executionWait);

		// Example: a 1080x1920 screen with 100 top and 200 bottom pixels gives 1026 wide and
		// 1920-200-100-120 = 1500 high, placed 27 pixels from the left.
		WidthHeight.x = Screen.width * 0.95f ;
		WidthHeight.y = Screen.height - KeepButtomPixelSpace - KeepTopPixelSpace - 15 - 105;

		scrollviewPlacer = new Rect((Screen.width - WidthHeight.x)/2, KeepTopPixelSpace, Screen.width, Screen.height);

		schriftStyle.fontSize = PlayerPrefs.GetInt("schriftgr", 40);
	}
}
