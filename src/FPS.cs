/*
 * Shows an averaged frame rate in a UI Text while the menu's showFPS flag is on, refreshing it
 * every updateInterval seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPS : MonoBehaviour 
{
	public float updateInterval = 0.5f;
	public Menu menu;

	private float accum;
	private int frames;
	private float timeleft;
	private UnityEngine.UI.Text text;

	void  Start()
	{
		text = gameObject.GetComponent<UnityEngine.UI.Text>();
		timeleft = updateInterval;
	}
	
	void  Update ()
	{
		if(menu.showFPS)
		{
			text.enabled = true;

			timeleft -= Time.deltaTime;
			// Sums instantaneous rates scaled by timeScale; for example, deltaTime 0.02 at
			// timeScale 1 adds 50.
			accum += Time.timeScale/Time.deltaTime;
			++frames;

			if(timeleft <= 0.0)
			{
				// Averages the per-frame rates collected since the last refresh, then resets the
				// counters below.
				float fps = accum/frames;
				text.text = string.Format("FPS:\n{0:F1}",fps);

				// Below 23 shows red, from 23 up to 30 yellow, and 30 or more green.
				if(fps < 23)
				{
					text.color = Color.red;
				}
				else if(fps < 30)
				{
					text.color = Color.yellow;
				}
				else
				{
					text.color = Color.green;
				}
				timeleft = updateInterval;
				accum = 0.0F;
				frames = 0;
			}
		}
		else
		{
			text.enabled = false;
		}
	}
}
