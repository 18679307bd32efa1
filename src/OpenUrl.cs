/*
 * Opens the configured url from UI buttons. Variants either leave things open or hide a panel,
 * which is ga when assigned and otherwise this object.
 */
using UnityEngine;

public class OpenUrl : MonoBehaviour 
{
	public string url;
	public GameObject ga;

	public void OpenUrlAndCloseThis () 
	{
		Application.OpenURL(url);
		// Hides this object regardless of ga.
		gameObject.SetActive(false);
	}

	public void OpenUrlAndCloseOther () 
	{
		Application.OpenURL(url);
		if(ga != null)
		{
			ga.SetActive(false);
		}
		else {
			gameObject.SetActive(false);
		}
	}

	public void OpenUrlAndKeepOpen ()
	{
		Application.OpenURL(url);
	}

	public void DisableGameobject ()
	{
		if(ga != null)
		{
			ga.SetActive(false);
		}
		else {
			gameObject.SetActive(false);
		}
	}
}
