/*
 * Wraps native Android calls for speech output, sharing and toast messages. Start looks up the
 * Java classes only when running on Android. Each public method then calls a static method of the
 * activity class through jc. The share and toast calls also pass the current Unity activity, jop,
 * as their first argument.
 */
using UnityEngine;

public class Plugin : MonoBehaviour
{
	AndroidJavaClass jc ;
	AndroidJavaObject jo ;

	AndroidJavaClass jcp;
	AndroidJavaObject jop;

	// Use this for initialization
	void Start ()
	{
		if (Application.platform == RuntimePlatform.Android) 
		{
			jcp = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			jop = jcp.GetStatic<AndroidJavaObject> ("currentActivity"); 

			jc = new AndroidJavaClass ("de.allera.witze.MainActivity");
			jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		}	
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void Speak(string textToSpeech)
	{
		jc.CallStatic ("TTSSpeak", textToSpeech);
	}

	public void TTSStop()
	{
		jc.CallStatic ("TTSStop");
	}

	public void SetTtsSpeed(float ttsspeed)
	{
		jc.CallStatic ("SetTtsSpeed", ttsspeed);
	}

	public void SendShare(string witz)
	{
		jc.CallStatic ("SendShare", jop, witz);
	}

	public void ToastMsgShort(string text)
	{
		jc.CallStatic ("ToastMsgShort", jop, text);
	}

	public void ToastMsgLong(string text)
	{
		jc.CallStatic ("ToastMsgLong", jop, text);
	}
}
