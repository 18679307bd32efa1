/*
 * Shows the localised value for the key in getString on this object's Text component. It sets the
 * text once in Start, then again each time the language manager raises OnChangeLanguage. OnDestroy
 * removes the handler that Start added.
 */
using UnityEngine;
using SmartLocalization;
using UnityEngine.UI;

public class GetTranslatedString : MonoBehaviour
{
    private LanguageManager thisLanguageManager;
    public string getString;
    private Text text;
	// Use this for initialization
    void Start() {
        thisLanguageManager = LanguageManager.Instance;
        thisLanguageManager.OnChangeLanguage += HandleOnChangeLanguage;
        text = gameObject.GetComponent<Text>();
        text.text = thisLanguageManager.GetTextValue(getString);
	}
	
    void HandleOnChangeLanguage(LanguageManager thisLanguageManager)
    {
        text = gameObject.GetComponent<Text>();
        text.text = thisLanguageManager.GetTextValue(getString);
    }

    // The language manager outlives the scene, so the handler goes with this object.
    void OnDestroy()
    {
        if (thisLanguageManager != null)
        {
            thisLanguageManager.OnChangeLanguage -= HandleOnChangeLanguage;
        }
    }
}
