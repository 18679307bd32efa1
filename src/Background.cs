using UnityEngine;

//The script changes background texture. Example: If a new category is shown it changes the background to the one that is corresponding with the
//category

public class Background : MonoBehaviour 
{

	public Texture[] background;
	public GUIController guicontroller;
	private int lastBackground;


	void Start () 
	{
		// Screen size is read once, so later resolution changes are not followed.
		GetComponent<GUITexture>().pixelInset = new Rect(0,0,Screen.width, Screen.height);

		// A missing entry logs and keeps the current texture. An index past the array end throws.
		if(!background[guicontroller.currentArray])
		{
			Debug.Log("There is no Background for this Categorie");
		}
		else
		{
			GetComponent<GUITexture>().texture = background[guicontroller.currentArray];
		}

		lastBackground = guicontroller.currentArray;
	}

	void Update () 
	{
	
		if(lastBackground != guicontroller.currentArray)
		{
			if(!background[guicontroller.currentArray])
			{
				Debug.Log("There is no Background for this Categorie");
			}
			else
			{
				GetComponent<GUITexture>().texture = background[guicontroller.currentArray];
				// This advances only on success, so a missing entry logs every frame until the
				// category changes.
				lastBackground = guicontroller.currentArray;
			}
		}
	}
}
