/*
 * A click plays the button's animation, waits 0.6 s so it can be seen, then loads the scene
 * "main".
 */
using UnityEngine;
using System.Collections;

public class StartButton : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	void OnMouseDown()
	{	
		StartCoroutine (Delay());
	}

	IEnumerator Delay ()
	{
		GetComponent<Animation> ().Play ();
		
		yield return new WaitForSeconds(0.6f);
		
		Application.LoadLevel ("main");
	}
}
