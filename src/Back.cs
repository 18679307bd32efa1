/*
 * Forwards a mouse click on this object's collider to the assigned GUIController's Back method.
 */
using UnityEngine;

public class Back : MonoBehaviour 
{
	public GUIController guiController;

	void OnMouseDown()
	{
		guiController.Back();
	}
}
