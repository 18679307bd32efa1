using UnityEngine;

public class ButtonSpeak : MonoBehaviour {

	public Plugin tts;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnMouseDown()
	{
		// Needs a collider on this object for OnMouseDown to fire.
		tts.Speak("Nubfilter Aktiviert. Sie wurden als Noob erkannt. Zugriff verweigert.");
	}
}
