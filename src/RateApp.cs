/*
 * Counts visits to scene index 2 in PlayerPrefs and shows the rating prompt ga there once enough
 * visits pass, until the store page is opened.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RateApp : MonoBehaviour 
{
	int appStartCount;
	int appWasRated;
	public GameObject ga;
	public string url;

	void Start ()
	{
		appStartCount = PlayerPrefs.GetInt("appStartCount", 0);
		appWasRated = PlayerPrefs.GetInt("appWasRated", 0);

		// Stored counts 0 through 3 are each incremented and return early, so the prompt first
		// shows on the visit that reads 4.
		if(appStartCount <= 3)
		{
			if(SceneManager.GetActiveScene().buildIndex == 2)
			{
				appStartCount ++;
				PlayerPrefs.SetInt("appStartCount", appStartCount);
				return;
			}
		}
		// Shows the prompt only in scene 2 and only while appWasRated is 0.
		if(appStartCount >= 3 && appWasRated == 0)
		{
			if(SceneManager.GetActiveScene().buildIndex == 2)
			{
				ga.SetActive(true);
			}
		}
	}

	public void OpenStorePage ()
	{
		Application.OpenURL(url);
		if(ga != null)
		{
			ga.SetActive(false);
		}
		else {
			gameObject.SetActive(false);
		}
		// Storing 1 stops the prompt on every later visit.
		PlayerPrefs.SetInt("appWasRated", 1);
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
