/*
 * Hides the promo object on any button press and opens url only when open is true.
 */
using UnityEngine;

//Create self Promotion within Game
public class SelfPromo : MonoBehaviour 
{
	public string url;

	public void Button (bool open) 
	{
		gameObject.SetActive(false);
		if(open)
		{
			gameObject.SetActive(false);
			Application.OpenURL(url);
		}
		else{
			gameObject.SetActive(false);
		}
	}
}
