using UnityEngine;

public class LoadingScreen : MonoBehaviour {
    public string LoadScene = "menu";
	// Use this for initialization
	void Start () 
    {
        // Loads the named scene at once; it must be in the build.
        Application.LoadLevel(LoadScene);
	}
}
