/*
 * Forwards a click on this object's collider to guiController.Next().
 */
using UnityEngine;
using UnityEngine.UI;

public class Next : MonoBehaviour
{
	public GUIController guiController;
	
	void OnMouseDown()
	{
		guiController.Next();
	}
}
