/*
 * On left mouse release, casts a zero-length 2D ray at the cursor's world point. It logs one
 * message for a collider not tagged "Button" and another when nothing is hit.
 */
using UnityEngine;

//Workaround, da Alert im Handycap nicht klickbar war
public class Raycast : MonoBehaviour 
{
	RaycastHit2D hit;
	Ray ray;

	void Update () 
	{		
		if (Input.GetKeyUp(KeyCode.Mouse0) ) 
	    {
	        // Vector2.zero direction makes this a point test at the cursor position.
	        hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
	        
	        if (hit.collider != null && hit.collider.tag != "Button")
	        { 
	            Debug.Log("Hallllllloooooooooooo");
	        }
	        else if (hit.collider == null)
	        { 
	            Debug.Log("Wwwwwwwwwwwww");
	        }
	    }
	}
}
