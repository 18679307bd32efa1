using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour; it only serves as a component that can be attached.
/// </summary>
public class OpenURLButton : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
