using UnityEngine;
using AdmobAdLib;
using SmartLocalization;
using UnityEngine.UI;

public partial class GUIController : MonoBehaviour {

	/// <summary>
	/// Lets one touch turn only one page. A swipe clears it, and lifting the finger sets it again.
	/// Starts true rather than the default false.
	/// </summary>
	private bool sendCall = true; // Hilfsvariable um zu schauen ob die Aktion noch nicht gemacht wurde
}
