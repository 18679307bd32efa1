using UnityEngine;
using AdmobAdLib;
using SmartLocalization;
using UnityEngine.UI;

public partial class GUIController : MonoBehaviour {

	public int currentWitz;
	public int currentArray;
	public Plugin plugin;
	public LoadAdAtCount laac;
	/// <summary>
	/// Private and unserialized, so Unity never shows or saves these four; they start at zero each
	/// run.
	/// </summary>
	private float xStart;
	private float xEnd;
	private float yStart;
	private float yEnd;
	/// <summary>
	/// Starts true rather than the default false.
	/// </summary>
	private bool sendCall = true;
	public int ttsChecked;
	public float ttsSpeed;
	public Text kartegorieUndWitz;
	public Text ttsSpeedStatus;
	public Text schriftGr;
	public Text witzeText;
	public Scrollbar scrollbar;
	public GameObject anpassungsMenu;
	public Text ttsToggleText;
	public Color green, red;
	public GameObject categoryMenu;
}
