/*
 * Toggles all game audio with a button whose texture shows the state, saved as "on" or "off" under
 * "Sound". Start applies the saved state. Each click plays the button's animation, swaps the
 * texture, flips the saved value, and pauses or resumes AudioListener.
 */
using UnityEngine;

public class SoundButton : MonoBehaviour
{
	public Texture soundOn; 
	public Texture soundOff;

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetString ("Sound", "on") == "on")
		{
			GetComponent<GUITexture> ().texture = soundOn;
			AudioListener.pause = false;
		}
		else if (PlayerPrefs.GetString ("Sound", "on") == "off")
		{
			GetComponent<GUITexture> ().texture = soundOff;
			AudioListener.pause = true;
		}
	}
	
	void OnMouseDown()
	{	
		if (PlayerPrefs.GetString ("Sound", "on") == "on")
		{
			GetComponent<Animation> ().Play ();
			GetComponent<GUITexture> ().texture = soundOff;
			PlayerPrefs.SetString ("Sound", "off");
			AudioListener.pause = true;
		}
		else if (PlayerPrefs.GetString ("Sound", "on") == "off")
		{
			GetComponent<Animation> ().Play ();
			GetComponent<GUITexture> ().texture = soundOn;
			PlayerPrefs.SetString ("Sound", "on");
			AudioListener.pause = false;
		}
	}
}
