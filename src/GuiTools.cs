/*
 * Fades the alpha of one UI element on this object, chosen by modus as a GUITexture, Text or
 * Image, and can then deactivate or destroy the object. Every activation sets the starting alpha
 * and runs StartFading, which calls Fade to go up, then down, as guiFade asks. With startAtStart,
 * Start cancels that fade so that Go redoes the same work after executionWait seconds. Each colour
 * write keeps the red, green and blue channels and changes only alpha.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Fade options set in the Inspector. With both fadeIn and fadeOut set, the element rises from 0 to
/// 1 and then falls back to 0, each over fadeDuration seconds. disableAtEnd is applied before
/// destroyAtEnd.
/// </summary>
[System.Serializable]
[ExecuteInEditMode]
public class GuiFade
{
    public bool fadeIn;
    public bool fadeOut;
    public float fadeDuration = 5;
    public bool destroyAtEnd;
    public bool disableAtEnd;
}

/// <summary>
/// Settings for cycling textures, whose hidden fields hold runtime bookkeeping; Go sets
/// textureArrayEnd to the number of textures.
/// </summary>
[System.Serializable]
[ExecuteInEditMode]
public class GuiAnimation
{
    public bool animateGui;
    public Texture[] textures;
    [HideInInspector]
    public int lastTextureUsed;
    [HideInInspector]
    public int textureArrayEnd;
    [HideInInspector]
    public float timeLastTick;
    public float timeBeforeChange = 0.1f;
}

[ExecuteInEditMode]
public class GuiTools : MonoBehaviour {

    public GuiFade guiFade;

    public GuiAnimation guiAnimation;

    /// <summary>
    /// modus is compared by its name string throughout, so each branch below runs for exactly one
    /// of these three values.
    /// </summary>
    public enum mode {guiTexture, Text, Image};

    public mode modus;

    public bool TESTMODE;

    public float executionWait;

    private Text text;

    private Image image;

    public bool startAtStart;

	// Use this for initialization
	 void Awake () {

         // Only the Text and Image components are cached; in guiTexture mode the GUITexture is
         // looked up with GetComponent on every use. The cached component has to be on this object
         // for the colour writes in that mode.
         if (modus.ToString() == mode.Text.ToString())
         {
             text = GetComponent<Text>();
         }
         else if (modus.ToString() == mode.Image.ToString())
         {
             image = GetComponent<Image>();
         }

	}

    void Start()
    {
        if (startAtStart)
        {
            // Go alone fades, after executionWait, so the fade that OnEnable started stops here.
            StopAllCoroutines();
            StartCoroutine(Go());
        }

    }

    /// <summary>
    /// Runs on every activation, with Awake already run, so re-enabling the object resets alpha and
    /// fades again. When choosing the starting alpha, fadeOut wins and sets 1; otherwise fadeIn
    /// sets 0.
    /// </summary>
    void OnEnable()
    {
        if (modus.ToString() == mode.guiTexture.ToString())
        {
            if (guiFade.fadeOut)
            {
                GetComponent<GUITexture>().color = new Color(GetComponent<GUITexture>().color.r, GetComponent<GUITexture>().color.g, GetComponent<GUITexture>().color.b, 1);
            }
            else if (guiFade.fadeIn)
            {
                GetComponent<GUITexture>().color = new Color(GetComponent<GUITexture>().color.r, GetComponent<GUITexture>().color.g, GetComponent<GUITexture>().color.b, 0);
            }
        }

        if (modus.ToString() == mode.Text.ToString())
        {
            if (guiFade.fadeOut)
            {
                text.color = new Color(text.color.r, text.color.g, text.color.b, 1);
            }
            else if (guiFade.fadeIn)
            {
                text.color = new Color(text.color.r, text.color.g, text.color.b,0);
            }
        }

        if (modus.ToString() == mode.Image.ToString())
        {
            if (guiFade.fadeOut)
            {
                image.color = new Color(image.color.r, image.color.g, image.color.b, 1);
            }
            else if (guiFade.fadeIn)
            {
                image.color = new Color(image.color.r, image.color.g, image.color.b,0);
            }
        }
        // Started even when neither fade flag is set; StartFading then goes straight to the
        // disable and destroy checks.
        StartCoroutine(StartFading());
    }

    void Update()
    {
    }

    /// <summary>
    /// Waits executionWait seconds of scaled time, then sets the starting alpha as OnEnable does.
    /// It fades only if a fade flag is on, so with both flags off it never reaches disableAtEnd or
    /// destroyAtEnd.
    /// </summary>
    IEnumerator Go()
    {
        // guiAnimation.textures has to be assigned, because its Length is read before the wait.
        guiAnimation.textureArrayEnd = guiAnimation.textures.Length;

        yield return new WaitForSeconds(executionWait);

        if (modus.ToString() == mode.guiTexture.ToString())
        {
            if (guiFade.fadeOut)
            {
                GetComponent<GUITexture>().color = new Color(GetComponent<GUITexture>().color.r, GetComponent<GUITexture>().color.g, GetComponent<GUITexture>().color.b, 1);
            }
            else if (guiFade.fadeIn)
            {
                GetComponent<GUITexture>().color = new Color(GetComponent<GUITexture>().color.r, GetComponent<GUITexture>().color.g, GetComponent<GUITexture>().color.b, 0);
            }
        }

        if (modus.ToString() == mode.Text.ToString())
        {
            if (guiFade.fadeOut)
            {
                text.color = new Color(text.color.r, text.color.g, text.color.b, 1);
            }
            else if (guiFade.fadeIn)
            {
                text.color = new Color(text.color.r, text.color.g, text.color.b,0);
            }
        }

        if (modus.ToString() == mode.Image.ToString())
        {
            if (guiFade.fadeOut)
            {
                image.color = new Color(image.color.r, image.color.g, image.color.b, 1);
            }
            else if (guiFade.fadeIn)
            {
                image.color = new Color(image.color.r, image.color.g, image.color.b,0);
            }
        }

        if (guiFade.fadeIn || guiFade.fadeOut)
        {
            StartCoroutine(StartFading());
        }
       

    }


    /// <summary>
    /// Each Fade is yielded, so the fade-out starts only once the fade-in has finished. For
    /// example, fadeDuration 5 with both flags set gives about ten seconds before the end actions.
    /// </summary>
    IEnumerator StartFading()
    {
        if (guiFade.fadeIn)
        {
            yield return StartCoroutine(Fade(0.0f, 1.0f, guiFade.fadeDuration));
        }

        if (guiFade.fadeOut)
        {
            yield return StartCoroutine(Fade(1.0f, 0.0f, guiFade.fadeDuration));
        }

        // A later SetActive(true) on a deactivated object calls OnEnable and plays the whole fade
        // again.
        if (guiFade.disableAtEnd)
        {
            gameObject.SetActive(false);
        }

        if (guiFade.destroyAtEnd)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// t goes from 0 toward 1 at speed 1/time per second of scaled deltaTime, so fadeDuration 5
    /// gives 0.2 and about five seconds. With Time.timeScale at 0 the fade halts. As t stops
    /// short of 1, endLevel is set once the loop ends.
    /// </summary>
    IEnumerator Fade(float startLevel, float endLevel, float time)
    {
        // A time of 0 gives infinite speed. The first pass shows startLevel, the next step leaves
        // t not below 1, and the loop ends with endLevel set.
        float speed = 1.0f / time;

        if (modus.ToString() == mode.guiTexture.ToString())
        {
            for (float t = 0.0f; t < 1.0; t += Time.deltaTime * speed)
            {
                // For example, fading from 1 to 0 at t 0.25 gives an alpha of 0.75.
                float a = Mathf.Lerp(startLevel, endLevel, t);
                GetComponent<GUITexture>().color = new Color(GetComponent<GUITexture>().color.r, GetComponent<GUITexture>().color.g, GetComponent<GUITexture>().color.b, a);
                // yield return 0 resumes on the next frame, so each pass moves t forward by that
                // frame's deltaTime.
                yield return 0;

            }
            GetComponent<GUITexture>().color = new Color(GetComponent<GUITexture>().color.r, GetComponent<GUITexture>().color.g, GetComponent<GUITexture>().color.b, endLevel);
        }

        if (modus.ToString() == mode.Text.ToString())
        {
            for (float t = 0.0f; t < 1.0; t += Time.deltaTime * speed)
            {
                float a = Mathf.Lerp(startLevel, endLevel, t);
                text.color = new Color(text.color.r, text.color.g, text.color.b,a);
                yield return 0;

            }
            text.color = new Color(text.color.r, text.color.g, text.color.b, endLevel);
        }

        if (modus.ToString() == mode.Image.ToString())
        {
            for (float t = 0.0f; t < 1.0; t += Time.deltaTime * speed)
            {
                float a = Mathf.Lerp(startLevel, endLevel, t);
                image.color = new Color(image.color.r, image.color.g, image.color.b,a);
                yield return 0;

            }
            image.color = new Color(image.color.r, image.color.g, image.color.b, endLevel);
        }

       

    }

    

}
