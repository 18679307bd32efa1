/*
 * Exposes a highscore identifier string and a public HighscoreList method that does nothing.
 */
using UnityEngine;

public class HighscoreButton : MonoBehaviour 
{
	public string highScoreID;
	
	public void HighscoreList () 
	{
	}
}
