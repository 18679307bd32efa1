/*
 * Forwards a click on this object's collider to guiController.RandomWitz().
 */
using UnityEngine;
using UnityEngine.UI;

public class Zufall : MonoBehaviour
{
	public GUIController guiController;
	
	void OnMouseDown()
	{
		guiController.RandomWitz();
	}
}
