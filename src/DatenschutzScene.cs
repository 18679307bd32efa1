/*
 * Shows the privacy popup only until it is accepted. Acceptance is stored in PlayerPrefs under
 * "Popup", so later launches skip straight to the menu scene.
 */
using UnityEngine;

// Handles the datenschutz Scene
// Simple popup design

public class DatenschutzScene : MonoBehaviour 
{
	int popup;
	public GameObject loadingScreen;

	void Start ()
	{
		popup = PlayerPrefs.GetInt("Popup", 0);
		if (popup == 1)
		{
			GoToMenu();
		}
	}

	/// <summary>
	/// The flag is saved before loading so the popup never shows again.
	/// </summary>
	public void Accept () 
	{
		PlayerPrefs.SetInt("Popup", 1);
		GoToMenu();
	}

	public void Decline ()
	{
		Application.Quit();
	}

	public void Details ()
	{
		Application.OpenURL("https://games.example/privacy/apps/");
	}

	public void GoToMenu()
	{
		// Activated before the load call so the loading screen is visible while scene 1 loads.
		loadingScreen.SetActive(true);
		Application.LoadLevel(1);
	}
}
