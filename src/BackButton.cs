/*
 * On Backspace release, quits from build index 1, and returns to scene 1 from any higher index;
 * index 0 is ignored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton : MonoBehaviour 
{
	void Update () 
	{
		if(Input.GetKeyUp(KeyCode.Backspace))
		{
			if(SceneManager.GetActiveScene().buildIndex == 1) 
			{
				Application.Quit();
			}
			else if(SceneManager.GetActiveScene().buildIndex > 1) 
			{
				SceneManager.LoadScene(1);
			}
		}
	}
}
