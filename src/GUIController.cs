/*
 * Runs a single-screen joke reader. A static jagged array holds the joke categories, and the pair
 * currentArray/currentWitz picks the joke shown in witzeText. Start restores that pair, the speech
 * settings and the font size from PlayerPrefs. Next, Back, RandomWitz and Kategorie each change
 * the pair, refresh the joke text and the category header, hand the joke to plugin for speech on
 * Android when TTS is on, and write the changed indices back to PlayerPrefs. Update turns
 * horizontal swipes into Back or Next. The other public methods handle speech speed, the TTS
 * switch, font size, sharing, mail reports and the two menus.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public partial class GUIController : MonoBehaviour
{
    /// <summary>
    /// Set when a touch begins and compared against xEnd on every move, so a swipe is measured from
    /// where the finger first landed.
    /// </summary>
    private float xStart; //Wo der Finger beginnt zu lesen
    private float xEnd; // Wo der Finger endet zu lesen
    private float yStart;
    private float yEnd;
    /// <summary>
    /// Zero-based index into hauptArray[currentArray]; the header shows it plus one.
    /// </summary>
    public int currentWitz;
    /// <summary>
    /// Index into hauptArray and the case value used by GetCartegoryName, so both must keep the
    /// same category order.
    /// </summary>
    public int currentArray;

    //Plugin-Klasse um auf Java Methoden zugreifen zu können
    public Plugin plugin;

    //Mit seinen eigenen Funktionen werden die Ads geladen und gezeigt
    public LoadAdAtCount laac;

    //0 bedeutet aus / 1 bedeutet an
    public int ttsChecked;
    //Holt die Variable die eingestellt wurde
    public float ttsSpeed;


    //Text-Objekte
    public Text kartegorieUndWitz; // Kartegorie und Witz
    public Text ttsSpeedStatus; // Wert des ListenToggles
    public Text schriftGr; //Wert des Schriftgrößeeinstellers
    public Text witzeText; // Die Fläche mit den Witzen
    public Scrollbar scrollbar;

    //GameObject für das Einstellungs Menu
    public GameObject anpassungsMenu;

    //Text-Objekt für die lesbaren Anzeige ob TTS an oder aus ist
    public Text ttsToggleText;

    //Farben der Toggle-Anzeige
    public Color green;
    public Color red;

    public GameObject categoryMenu; // PopUpMenu für die Kartegorien

    //Arrays für die versaute Version
    private static string[] DeineMutter =
    {
        "Deine Mutter ist so pünktlich, dass sich die Bahn nach ihr richtet.",
        "Deine Mutter ist so ordentlich, dass sogar ihr Staubsauger aufräumt, bevor er saugt."
    };
    private static string[] Hipster =
    {
        "Der Hipster bestellt im Café ein Wasser. „Still oder sprudelnd?“ – „Haben Sie es auch auf Vinyl?“",
        "Warum trägt der Hipster im Winter eine Sonnenbrille? Der Schnee ist ihm zu Mainstream."
    };
    private static string[] Auto =
    {
        "Mein Auto ist so alt, dass das Navi nach dem Weg zur nächsten Pferdetränke fragt.",
        "Fahrlehrer: „Was machen Sie bei Glatteis?“ – Fahrschüler: „Ich bleibe zu Hause und übe das Einparken im Kopf.“"
    };
    private static string[] Fussball =
    {
        "Trainer: „Warum hast du den Ball nicht abgegeben?“ – Stürmer: „Ich wollte ihn erst besser kennenlernen.“",
        "Was sagt der Rasen nach dem Spiel? „Heute war wieder ein Tritt nach dem anderen.“"
    };
    private static string[] Bier =
    {
        "Zwei Bierflaschen treffen sich. Sagt die eine: „Du siehst heute so leer aus.“ – „Ich war gestern auf einer Feier.“",
        "Warum ist der Bierdeckel so entspannt? Er lässt einfach alles auf sich stehen."
    };
    private static string[] Party =
    {
        "Ruft der Nachbar um Mitternacht an: „Wissen Sie, wie spät es ist?“ – „Nein, aber die Musik ist super, oder?“",
        "Warum ist der Kühlschrank auf jeder Party beliebt? Er bleibt immer cool."
    };
    private static string[] Buero =
    {
        "Chef: „Sie kommen schon wieder zu spät!“ – „Dafür gehe ich auch früher, damit es sich ausgleicht.“",
        "Kollegin: „Hast du meine Mail gelesen?“ – „Ja, ich antworte, sobald ich sie verstanden habe. Also nächste Woche.“"
    };
    private static string[] Detektiv =
    {
        "Der Detektiv findet am Tatort Kekskrümel. „Der Fall ist klar“, sagt er, „hier war jemand mit Hunger.“",
        "Warum ermittelt der Detektiv am liebsten nachts? Tagsüber ist ihm alles zu offensichtlich."
    };
    private static string[] Studenten =
    {
        "Wie erkennt man Studenten in der Bibliothek? Sie schlafen besonders leise.",
        "Student zum Vermieter: „Die Miete kommt nächsten Monat.“ – „Das sagten Sie letzten Monat auch.“ – „Sehen Sie, ich halte Wort.“"
    };
    private static string[] Schule =
    {
        "Lehrerin: „Warum ist deine Hausaufgabe so kurz?“ – Paul: „Ich habe an die Umwelt gedacht und Papier gespart.“",
        "Lehrer: „Du hast zehn Äpfel, ich nehme dir drei weg. Was hast du dann?“ – Mia: „Schlechte Laune.“",
        "Lehrer: „Warum schaust du ständig aus dem Fenster?“ – „Im Zeugnis stand doch, ich soll mehr Weitblick zeigen.“"
    };
    private static string[] Arzt =
    {
        "Arzt: „Sie sollten mehr laufen.“ – Patient: „Ich laufe doch jeden Morgen dem Bus hinterher!“",
        "Arzt: „Sie sollten weniger Kuchen essen.“ – „Ich esse doch nur ein Stück am Tag.“ – „Ein ganzes Blech ist kein Stück.“"
    };
    private static string[] Soldaten =
    {
        "Der Feldwebel ruft: „Alles hört auf mein Kommando!“ Fragt der Koch: „Die Nudeln auch?“",
        "Warum tragen Soldaten Tarnkleidung? Damit sie beim Frühsport keiner findet."
    };
    private static string[] Kinder =
    {
        "Mama: „Warum ist dein Zimmer so unordentlich?“ – Tim: „Ich übe für mein Leben als Künstler.“",
        "„Papa, warum ist der Himmel blau?“ – „Weil Grün schon die Wiese hat.“"
    };
    private static string[] Halloween =
    {
        "Warum spuken Gespenster nicht gern im Regen? Sie mögen keine nassen Laken.",
        "Was sagt der Kürbis zur Kerze? „Du bringst mich zum Strahlen.“"
    };
    private static string[] Tiere =
    {
        "Zwei Schnecken treffen sich. „Heute schon was vor?“ – „Ja, bis zum Gartenzaun, wenn alles glatt läuft.“",
        "Der Hund fragt die Katze: „Warum schläfst du so viel?“ – „Ich träume von einer Welt ohne Hunde.“"
    };
    private static string[] Weihnachten =
    {
        "Was sagt der Tannenbaum im Januar? „Ich bin so fertig, ich nadle nur noch.“",
        "Oma: „Hast du dich über die Socken gefreut?“ – „Sehr, jetzt kann ich endlich die Füße hochlegen.“"
    };
    private static string[] Urlaub =
    {
        "Warum packt Papa immer drei Koffer? Einen für die Kleidung und zwei für alles, was er dann doch nicht braucht.",
        "Gast: „Haben Sie ein Zimmer mit Meerblick?“ – Hotelier: „Ja, wenn Sie sich auf den Schrank stellen.“"
    };
    private static string[] Versaut =
    {
        "Das Ferkel kommt nach Hause. Mama Sau: „Du bist ja ganz sauber!“ – „Keine Sorge, morgen ist wieder Schlammtag.“",
        "Was ist nach dem Kochen immer versaut? Die Küche."
    };
    private static string[] Blondine =
    {
        "Warum lacht die Blondine über Blondinenwitze? Sie versteht die Pointe schneller als der Erzähler.",
        "Die Blondine am Bahnhof: „Wann fährt der nächste Zug?“ – „In zehn Minuten.“ – „Schön, dann habe ich noch Zeit, ihn zu verpassen.“"
    };
    private static string[] Motorrad =
    {
        "Der Motorradfahrer zum Mechaniker: „Mein Motorrad macht so komische Geräusche.“ – „Das nennt man Motor.“",
        "Warum hat das Motorrad nie Stress? Es bleibt auf zwei Rädern immer im Gleichgewicht."
    };
    private static string[] Politiker =
    {
        "Der Politiker verspricht: „Nach der Wahl wird alles besser!“ Ruft einer aus dem Publikum: „Auch Ihre Versprechen?“",
        "Was ist der Unterschied zwischen einem Politiker und dem Wetterbericht? Der Wetterbericht gibt zu, wenn er danebenlag."
    };

    /// <summary>
    /// The order here defines the category indices: 0 is DeineMutter and 20 is Politiker, matching
    /// the cases in GetCartegoryName and the indices passed to Kategorie.
    /// </summary>
    private static string[][] hauptArray = // Hauptarray mit den Arrays
    {
        DeineMutter, Hipster, Auto, Fussball, Bier, Party, Buero,
        Detektiv, Studenten, Schule, Arzt, Soldaten, Kinder, Halloween,
        Tiere, Weihnachten, Urlaub, Versaut, Blondine, Motorrad, Politiker
    };


    // Use this for initialization
    void Start()
    {
        //ttsChecked ist der Schalter für TTS: 1 = an, 0 = aus. Steht auf 1 damit auf Start an ist
        ttsChecked = PlayerPrefs.GetInt("ttsChecked", 1);
        //currentArray sollte was atheisteknt vergleichbares bei dem Array-Index sein startet bei 9 damit bei start schon ein Witz aufkommt
        currentArray = PlayerPrefs.GetInt("currentArray", 9);
        //currentWitz steht auf 0 damit auf dem ersten Witz des Arrays gestartet wird wobei currentArray die Kartegorie bestimmt.
        currentWitz = PlayerPrefs.GetInt("currentWitz", 0);
        //ttsSpeed und schriftGr werden von den eigenen Einstellungen zum start geholt
        ttsSpeed = PlayerPrefs.GetFloat("ttsSpeed", 1.0f);
        witzeText.fontSize = PlayerPrefs.GetInt("schriftgr", 40);

        //setzt den TTSToggle Knopf auf rot, falls auf onStart TTS aus ist
        if (ttsChecked == 1)
        {
            // The label colour is the only visible cue for the TTS state, and TtsToggle keeps it
            // in step later.
            ttsToggleText.color = green;
        }
        else
        {
            ttsToggleText.color = red;
        }

        // Builds the header from the restored indices. With the defaults (array 9, joke 0) it
        // reads "Schule", then "1 von 3".
        UpdateCartegoryAndJoke();

        //Repräsentiert den Inhalt des Joke-Arrays mit den currentVariablen
        witzeText.text = hauptArray[currentArray][currentWitz];
        // The settings menu is switched on only while its labels are filled and then switched off,
        // so it always starts hidden whatever its state in the scene.
        anpassungsMenu.SetActive(true);
        schriftGr.text = witzeText.fontSize.ToString();
        ttsSpeedStatus.text = ttsSpeed.ToString();
        anpassungsMenu.SetActive(false);
        // Pushes the stored speed to the speech engine once at startup and writes it back to
        // PlayerPrefs unchanged.
        SetTtsSpeed(ttsSpeed);
    }

    // Update is called once per frame
    void Update()
    {

        // Every active touch goes through the same start/end fields, one after another.
        foreach (Touch touch in Input.touches)
        {

            // Swipes are ignored while the category popup is open, so gestures inside it don't
            // page through jokes.
            if (!categoryMenu.activeInHierarchy)
            {
                // Records the anchor point that later moves are compared against.
                if (touch.phase == TouchPhase.Began)
                {
                    xStart = touch.position.x;
                    yStart = touch.position.y;
                }

                // The swipe is detected during the move, not on release, so the page changes as
                // soon as the finger has travelled far enough.
                if (touch.phase == TouchPhase.Moved)
                {
                    xEnd = touch.position.x;
                    yEnd = touch.position.y;


                    // A rightward travel of more than 160 pixels goes back. Example: start x = 100
                    // and current x = 270 gives 100 + 160 = 260 < 270, so Back runs once.
                    if (xStart + 160 < xEnd && sendCall)
                    {
                        print("Right Swipe");
                        Back();
                        sendCall = false;
                    }

                    // A leftward travel of more than 160 pixels goes forward. Example: start x =
                    // 500 and current x = 300 gives 500 - 160 = 340 > 300, so Next runs.
                    if (xStart - 160 > xEnd && sendCall)
                    {
                        print("Left Swipe");
                        Next();
                        sendCall = false;
                    }
                }

                // Lifting the finger clears the anchor and sets sendCall again. Until then,
                // further moves in the same gesture can't trigger a second page change.
                if (touch.phase == TouchPhase.Ended)
                {
                    xStart = 0;
                    xEnd = 0;
                    sendCall = true;
                }
            } //if(!categoryMenu.activeInHeirarchy)
        }
    }

    //Wird aufgerufen wenn die App pausiert wird
    void OnApplicationPause()
    {
        // The speech plugin is only called on Android, and other platforms skip it.
        if (Application.platform == RuntimePlatform.Android)
        {
            plugin.TTSStop();
        }
    }

    public void UpdateCartegoryAndJoke()
    {
        // The header has two lines: the category name, then "n von total" with a one-based
        // position. Example: joke index 2 of Schule gives "Schule", then "3 von 3".
        kartegorieUndWitz.text = GetCartegoryName() + "\n" + (currentWitz + 1) + " von " + hauptArray[currentArray].Length;
    }

    /// <summary>
    /// Moves forward one joke inside the current category, wrapping from the last joke to the
    /// first. The category itself never changes here.
    /// </summary>
    public void Next()
    {
        //laac und .AdCounter() laden die Ads zum Ende jeder Seite
        laac.AdCounter();

        // Example with Schule (3 jokes): index 0 becomes 1, 1 becomes 2, and 2 fails this test and
        // wraps to 0 below.
        if (currentWitz < hauptArray[currentArray].Length - 1)
        {
            currentWitz++;
        }
        else if (currentWitz >= hauptArray[currentArray].Length - 1)
        {
            currentWitz = 0;
        }

        // The text is set before the header and the scrollbar reset, so both follow the joke now
        // shown.
        witzeText.text = hauptArray[currentArray][currentWitz];

        UpdateCartegoryAndJoke();

        //holt die Scrollbar nach oben beim Seitenwechsel
        StartCoroutine(SetScrollbar());

        // Automatic reading needs both the TTS switch on (1) and Android.
        if (ttsChecked == 1 && Application.platform == RuntimePlatform.Android)
        {
            plugin.Speak(hauptArray[currentArray][currentWitz]);
        }
        // Only the joke index is saved, since the category is unchanged and already stored.
        PlayerPrefs.SetInt("currentWitz", currentWitz);
    }

    /// <summary>
    /// Mirror of Next: steps one joke back and wraps from the first joke to the last in the same
    /// category.
    /// </summary>
    public void Back()
    {

        //laac und .AdCounter() laden die Ads zum Ende jeder Seite
        laac.AdCounter();

        // Example with Schule: index 2 becomes 1, 1 becomes 0, and 0 wraps to Length - 1 = 2.
        if (currentWitz > 0)
        {
            currentWitz--;
        }
        else if (currentWitz <= 0)
        {
            currentWitz = (hauptArray[currentArray].Length - 1);
        }

        witzeText.text = hauptArray[currentArray][currentWitz];

        UpdateCartegoryAndJoke();

        // Like Next, scrolls the joke view back to the top after the short delay in SetScrollbar.
        StartCoroutine(SetScrollbar());

        if (ttsChecked == 1 && Application.platform == RuntimePlatform.Android)
        {
            plugin.Speak(hauptArray[currentArray][currentWitz]);
        }

        // Saves only the joke index, for the same reason as in Next.
        PlayerPrefs.SetInt("currentWitz", currentWitz);
    }

    /// <summary>
    /// Jumps to a random joke in a random category, counts as a page view for laac, and saves both
    /// indices.
    /// </summary>
    public void RandomWitz()
    {
        laac.AdCounter();

        // The integer Range excludes its upper bound, so this yields 0 to hauptArray.Length - 1 (0
        // to 20 with 21 categories).
        currentArray = UnityEngine.Random.Range(0, hauptArray.Length);

        // Picked after the category, so the range fits that category's own length (0 to 2 for
        // Schule).
        currentWitz = UnityEngine.Random.Range(0, hauptArray[currentArray].Length);

        UpdateCartegoryAndJoke();

        StartCoroutine(SetScrollbar());

        witzeText.text = hauptArray[currentArray][currentWitz];

        if (ttsChecked == 1 && Application.platform == RuntimePlatform.Android)
        {
            plugin.Speak(hauptArray[currentArray][currentWitz]);
        }

        // Both keys are written because the category may have changed, so the next Start restores
        // this exact joke.
        PlayerPrefs.SetInt("currentArray", currentArray);
        PlayerPrefs.SetInt("currentWitz", currentWitz);

    }

    /// <summary>
    /// Opens the first joke of the given category index, speaks it when TTS is on, saves the choice
    /// and closes the popup. The index must be a valid position in hauptArray.
    /// </summary>
    public void Kategorie(int kartegorie)
    {
        currentArray = kartegorie;
        // Every category change starts at the first joke, whatever index was shown before.
        currentWitz = 0;

        UpdateCartegoryAndJoke();

        witzeText.text = hauptArray[currentArray][currentWitz];

        if (ttsChecked == 1 && Application.platform == RuntimePlatform.Android)
        {
            plugin.Speak(hauptArray[currentArray][currentWitz]);
        }

        //die gewählte Kategorie wird in den Speicher geschrieben
        PlayerPrefs.SetInt("currentArray", kartegorie); //currentArray ist das array genant wird
        // Stored as 0 so a restart opens the new category at its first joke.
        PlayerPrefs.SetInt("currentWitz", currentWitz); //currentWitz ist der index des arrays der dann angezeigt wird

        //schließt das Kartegorie-Menu
        categoryMenu.SetActive(false);
    }

    /// <summary>
    /// Reads the current joke aloud on Android whatever ttsChecked is set to, so it works as a
    /// manual read-aloud even when automatic speech is off.
    /// </summary>
    public void Vorlesen()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            plugin.Speak(hauptArray[currentArray][currentWitz]);
        }
    }

    /// <summary>
    /// The parameter hides the field of the same name, so this method only forwards and saves the
    /// value. Callers must update the ttsSpeed field themselves, as TtsSpeedUp and TtsSpeedDown do.
    /// </summary>
    public void SetTtsSpeed(float ttsSpeed)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            plugin.SetTtsSpeed(ttsSpeed);
        }
        PlayerPrefs.SetFloat("ttsSpeed", ttsSpeed);
    }

    public void TtsSpeedUp()
    {

        // Steps stop once the speed reaches 10. From 9.9, one more step gives 10.0, and further
        // calls do nothing.
        if (ttsSpeed < 10)
        {
            // Adding 0.1f can give a value like 1.0999999, and rounding to one decimal brings it
            // back to 1.1 before it is saved and shown.
            ttsSpeed = ttsSpeed + 0.1f;
            //Hat den TTSSpeed eine komische Zahl(wie z.b 1.09999990463256 wird dies durch die .Round()-Funktion bereinigt
            ttsSpeed = (float)Math.Round(ttsSpeed, 1);

            // The speed is applied and saved before the label changes, so the label always shows a
            // value that is already stored.
            SetTtsSpeed(ttsSpeed);
            ttsSpeedStatus.text = ttsSpeed.ToString();
        }
    }

    public void TtsSpeedDown()
    {
        // Steps are 0.1 down to 0.1, which is kept, as TtsSpeedUp keeps 10. The bound is a float,
        // since 0.1f widened to a double is slightly above 0.1 and would still step down to 0.
        if (ttsSpeed > 0.1f)
        {
            // Same step-and-round as in TtsSpeedUp. Example: 1.1 - 0.1f gives about 0.9999999,
            // which rounds to 1.0.
            ttsSpeed = ttsSpeed - 0.1f;
            ttsSpeed = (float)Math.Round(ttsSpeed, 1);

            SetTtsSpeed(ttsSpeed);
            Debug.Log(ttsSpeed);
            ttsSpeedStatus.text = ttsSpeed.ToString();
        }
    }

    /// <summary>
    /// Flips between 1 and 0. Any other stored value matches neither branch and stays as it is.
    /// </summary>
    public void TtsToggle()
    {

        if (ttsChecked == 1)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // Turning TTS off also cuts off any speech that is running. Turning it on starts
                // no speech until the next page change.
                plugin.TTSStop();
            }
            // The field, the label colour and PlayerPrefs are updated together so the three stay
            // in step.
            ttsChecked = 0;
            ttsToggleText.color = red;
            PlayerPrefs.SetInt("ttsChecked", 0);
        }
        else if (ttsChecked == 0)
        {
            ttsChecked = 1;
            ttsToggleText.color = green;
            PlayerPrefs.SetInt("ttsChecked", 1);

        }
    }

    /// <summary>
    /// Each call makes the font one point larger, shows the new size on the settings label and
    /// saves it for Start.
    /// </summary>
    public void TextSizeUp()
    {
        witzeText.fontSize++;
        schriftGr.text = witzeText.fontSize.ToString();
        PlayerPrefs.SetInt("schriftgr", witzeText.fontSize);
    }

    public void TextSizeDown()
    {
        // The size never drops below 1. At 1 the call changes nothing and saves nothing.
        if (witzeText.fontSize > 1)
        {
            witzeText.fontSize--;
            schriftGr.text = witzeText.fontSize.ToString();
            PlayerPrefs.SetInt("schriftgr", witzeText.fontSize);
        }
    }


    /// <summary>
    /// Passes the joke as it is shown in witzeText to the Android share call.
    /// </summary>
    public void ShareJoke()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            plugin.SendShare(witzeText.text);
        }
    }

    public string GetCartegoryName()
    {
        string kartegorieName;

        // Turns the category index into its display name. The cases must follow the order of
        // hauptArray.
        switch (currentArray)
        {
            case 0:
                kartegorieName = "Deine Mutter";
                break;
            case 1:
                kartegorieName = "Hipster";
                break;
            case 2:
                kartegorieName = "Auto";
                break;
            case 3:
                kartegorieName = "Fussball";
                break;
            case 4:
                kartegorieName = "Bier";
                break;
            case 5:
                kartegorieName = "Party";
                break;
            case 6:
                kartegorieName = "Büro";
                break;
            case 7:
                kartegorieName = "Detektiv";
                break;
            case 8:
                kartegorieName = "Studenten";
                break;
            case 9:
                kartegorieName = "Schule";
                break;
            case 10:
                kartegorieName = "Arzt";
                break;
            case 11:
                kartegorieName = "Soldaten";
                break;
            case 12:
                kartegorieName = "Kinder";
                break;
            case 13:
                kartegorieName = "Halloween";
                break;
            case 14:
                kartegorieName = "Tiere";
                break;
            case 15:
                kartegorieName = "Weihnachten";
                break;
            case 16:
                kartegorieName = "Urlaub";
                break;
            case 17:
                kartegorieName = "Versaut";
                break;
            case 18:
                kartegorieName = "Blondine";
                break;
            case 19:
                kartegorieName = "Motorrad";
                break;
            case 20:
                kartegorieName = "Politiker";
                break;
            // Any index outside 0 to 20 gets the fallback name instead of an error here.
            default:
                kartegorieName = "Unbekannt";
                break;
        }

        return kartegorieName;
    }

    /// <summary>
    /// Opens a mailto link prefilled with a subject and a body that quotes the joke's index, its
    /// category and its full text.
    /// </summary>
    public void ReportJoke()
    {
        var email = "support@witze-app.example";
        var subject = "Witze App Problemmeldung";
        // The line breaks are written as CR LF in the body.
        var body = "Hallo der Witz " + currentWitz + ",\r\naus der Kartegorie\"" + GetCartegoryName() + "\"\r\n" + hauptArray[currentArray][currentWitz] + "\r\n\r\nhat folgendes Problem:\r\n\r\n";

        Debug.Log("mailto:" + email + "?subject:" + subject + "&body:" + body);
        // Subject and body are escaped separately, and the question mark and ampersand stay
        // literal so the link keeps its query structure.
        Application.OpenURL("mailto:" + email + "?subject=" + MyEscapeURL(subject) + "&body=" + MyEscapeURL(body));
    }

    private string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    //Gameobjects prüfen ob sie aktiv sind bevor sie aktiviert werden bzw diese Methode nach dem button-onPressed()
    public void AnpassungsMenu()
    {
        // Flips the settings menu: a visible menu is hidden, a hidden one is shown.
        if (anpassungsMenu.activeInHierarchy)
        {
            anpassungsMenu.SetActive(false);
        }
        else
        {
            anpassungsMenu.SetActive(true);
        }
    }

    /// <summary>
    /// A coroutine so the reset can wait. It is started from Next, Back and RandomWitz after the
    /// text changes.
    /// </summary>
    IEnumerator SetScrollbar()
    {
        // The value is set 0.06 seconds later, after the new joke text has been assigned, not in
        // the same frame.
        yield return new WaitForSeconds(0.06f);
        // 1 is the scrollbar's end value, so the view returns to the start of the joke.
        scrollbar.value = 1;
    }

    //CategoryMenu
    public void OpenCaregorys()
    {
        // While this popup is active, Update ignores swipes.
        categoryMenu.SetActive(true); // CategoryMenu wird aktiviert
    }
    public void CloseCaregorys()
    {
        categoryMenu.SetActive(false); // CategoryMenu wird ausgeschaltet
    }
}
