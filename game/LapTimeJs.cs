/*
 * Times laps over four track sections and keeps a best time in PlayerPrefs. A start countdown
 * shows whole seconds until it reaches 0, and then the lap timer counts up. A second timer,
 * Pmytimer, runs while all four toggles are on and is added to the lap. TrackSetp must go 1, 2, 3,
 * 4 in order to move TrackChk to 4, and returning to section 1 then finishes the lap.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class LapTimeJs : MonoBehaviour
{
	/// <summary>
	/// Read from PlayerPrefs; only 1 shows the time canvas, and 0 hides it.
	/// </summary>
	public int RacingChk;

	public GameObject TimeCanvas;

	public float Pmytimer;

	public int Pminutes;

	public int Pseconds;

	public int Pfraction;

	/// <summary>
	/// Current section; nothing in this class writes it.
	/// </summary>
	public int TrackSetp;

	public int TrackChk;

	public float mytimer10;

	public Toggle Togg1;

	public Toggle Togg2;

	public Toggle Togg3;

	public Toggle Togg4;

	public float SumTime;

	public float BestSumTime;

	public float PSumTime;

	public int minutes;

	public int seconds;

	public int fraction;

	public int Bminutes;

	public int Bseconds;

	public int Bfraction;

	public Text timertext;

	public Text Ptimertext;

	public Text Besttimertext;

	public Text Counttimertext;

	/// <summary>
	/// 0 during the start countdown, 1 once the lap timer runs.
	/// </summary>
	public int CountChk;

	public LapTimeJs()
	{
		// Start countdown length in seconds; mytimer10 is then reused as the lap timer.
		this.mytimer10 = 6;
	}

	public virtual void Awake()
	{
		this.RacingChk = PlayerPrefs.GetInt("RacingChk");
		if ((this.RacingChk == 0))
			this.TimeCanvas.SetActive(false);
		else if ((this.RacingChk == 1)) this.TimeCanvas.SetActive(true);
		this.Bminutes = PlayerPrefs.GetInt("Bmin");
		this.Bseconds = PlayerPrefs.GetInt("Bsec");
		this.Bfraction = PlayerPrefs.GetInt("Bfra");
		this.Besttimertext.text = ((string.Format("{0:0}:{1:00}:{2:00}", this.Bminutes, this.Bseconds, this.Bfraction)));
		this.minutes = 0;
		this.seconds = 0;
		this.fraction = 0;
	}

	public virtual void Update()
	{
		if ((this.TrackSetp == 1 && this.TrackChk == 4))
		{
			this.Bminutes = PlayerPrefs.GetInt("Bmin");
			this.Bseconds = PlayerPrefs.GetInt("Bsec");
			this.Bfraction = PlayerPrefs.GetInt("Bfra");
			// Times are combined in hundredths; e.g. 1:02:35 is 35 + 200 + 6000 = 6235.
			this.SumTime = this.fraction + this.seconds * 100 + this.minutes * 6000;
			this.BestSumTime = this.Bfraction + this.Bseconds * 100 + this.Bminutes * 6000;
			this.PSumTime = this.Pfraction + this.Pseconds * 100 + this.Pminutes * 6000;
			this.SumTime += this.PSumTime;
			// Converts back: 6235 gives 1 minute, (6235 / 100) % 60 = 2.35, so 2 seconds, and 35
			// hundredths.
			this.minutes = (int)(this.SumTime / 6000);
			this.seconds = (int)(this.SumTime / 100 % 60);
			this.fraction = (int)(this.SumTime % 100);
			// Saves a new best when the lap is faster, or when the stored best is 10 hundredths or
			// less; that also covers a best that was never saved, since GetInt returns 0 then.
			if ((!(this.BestSumTime <= this.SumTime)))
			{
				this.Besttimertext.text = ((string.Format("{0:0}:{1:00}:{2:00}", this.minutes, this.seconds, this.fraction)));
				PlayerPrefs.SetInt("Bmin", this.minutes);
				PlayerPrefs.SetInt("Bsec", this.seconds);
				PlayerPrefs.SetInt("Bfra", this.fraction);
			}
			else if ((!(this.BestSumTime > 10)))
			{
				this.Besttimertext.text = ((string.Format("{0:0}:{1:00}:{2:00}", this.minutes, this.seconds, this.fraction)));
				PlayerPrefs.SetInt("Bmin", this.minutes);
				PlayerPrefs.SetInt("Bsec", this.seconds);
				PlayerPrefs.SetInt("Bfra", this.fraction);
			}

			// Resets for the next lap; with TrackSetp still 1, the section check below moves
			// TrackChk to 1 in the same frame.
			this.TrackChk = 0;
			this.mytimer10 = 0;
			this.minutes = 0;
			this.seconds = 0;
			this.fraction = 0;
			this.Pmytimer = 0;
			this.Pminutes = 0;
			this.Pseconds = 0;
			this.Pfraction = 0;
			this.Ptimertext.text = string.Empty;
		}

		if ((this.TrackSetp == 1 && this.TrackChk == 0)) this.TrackChk = 1;
		if ((this.TrackSetp == 2 && this.TrackChk == 1)) this.TrackChk = 2;
		if ((this.TrackSetp == 3 && this.TrackChk == 2)) this.TrackChk = 3;
		if ((this.TrackSetp == 4 && this.TrackChk == 3)) this.TrackChk = 4;
		if ((this.Togg1.isOn && this.Togg2.isOn && this.Togg3.isOn && this.Togg4.isOn))
		{
			this.Pmytimer += Time.deltaTime;
			this.Pminutes = (int)(this.Pmytimer / 60);
			this.Pseconds = (int)(this.Pmytimer % 60);
			this.Pfraction = (int)(this.Pmytimer * 100 % 100);
			this.Ptimertext.text = ((string.Format("{0:00}:{1:00}:{2:00}", this.Pminutes, this.Pseconds, this.Pfraction)));
		}

		if ((this.CountChk == 1))
		{
			this.mytimer10 += Time.deltaTime;
			this.minutes = (int)(this.mytimer10 / 60);
			this.seconds = (int)(this.mytimer10 % 60);
			this.fraction = (int)(this.mytimer10 * 100 % 100);
			this.timertext.text = ((string.Format("{0:00}:{1:00}:{2:00}", this.minutes, this.seconds, this.fraction)));
		}
		else
		{
			// The display shows (int)(t % 60); e.g. 5.98 shows 5, and once t falls below 1 it
			// shows 0, the lap timer starts and mytimer10 restarts from 0.
			this.mytimer10 -= Time.deltaTime;
			this.seconds = (int)(this.mytimer10 % 60);
			this.Counttimertext.text = ((string.Format("{0:0}", this.seconds)));
			if ((this.seconds == 0))
			{
				this.CountChk = 1;
				this.seconds = 0;
				this.Counttimertext.text = string.Empty;
				this.mytimer10 = 0;
			}
		}
	}

	public virtual void Main()
	{
	}
}
