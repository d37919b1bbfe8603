/*
 * Scores a driving course through trigger zones. Each instance carries InColl and OutColl codes.
 * When the MainCar-tagged car enters, stays in or leaves the zone, the instance updates shared
 * counters on the GearSwich in imt3 and the SceneGinung in imt4, and usually calls imt3.gamjumwin
 * with a code and plays a sound. Instances coordinate only through that shared state: the codes of
 * the last entered zone are kept in imt4.GvarIn and GvarOut, and later zones compare against them
 * to judge the route. Update runs three timers: a stop countdown for zones 7 and 8, a countdown
 * once Uvar is 77, and a garage time limit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class GStopLinecollider : MonoBehaviour
{
	/// <summary>
	/// Zone code checked on entry, stay and exit; on entry a non-zero value is also stored in
	/// imt4.GvarIn as the previous zone for later triggers.
	/// </summary>
	public int InColl;

	/// <summary>
	/// Second zone code; on entry a non-zero value is stored in imt4.GvarOut, and several checks
	/// compare it with the previous zone's codes.
	/// </summary>
	public int OutColl;

	/// <summary>
	/// Object whose Renderer Main assigns to UpC.
	/// </summary>
	public GameObject CrossSign;

	/// <summary>
	/// Copy of UpC's texture y offset, read on each car entry and compared with fixed offsets to
	/// pick a branch.
	/// </summary>
	public float StopLineY;

	public float StopLineX;

	public SceneGinung imt4;

	public virtualjoystick imt6;

	public Renderer UpC;

	public GearSwich imt3;

	public CarControleScriptAndroid imt;

	/// <summary>
	/// Seconds the car must hold speed 20 or more inside zone 11 before SpeedVar is set; it is
	/// never reset here.
	/// </summary>
	public float mytimer2;

	/// <summary>
	/// Stop countdown in seconds for zones 7 and 8; the constructor and Update both restart it at
	/// 3.
	/// </summary>
	public float mytimer10;

	/// <summary>
	/// Counts down once imt3.Uvar is 77; after it drops below zero, entering an OutColl 4 zone
	/// calls gamjumwin(15).
	/// </summary>
	public float mytimer30;

	/// <summary>
	/// Seconds the car may stand below speed 1 in zone 888 before gamjumwin(18) runs once.
	/// </summary>
	public float mytimer20;

	/// <summary>
	/// Garage time limit; on expiry gamjumwin(20) runs and the timer restarts at 120, so the call
	/// repeats every 120 seconds while TparkingChk stays 0.
	/// </summary>
	public float mytimer120;

	public Text timertext;

	public int minutes;

	public int seconds;

	/// <summary>
	/// Hundredths of a second for the countdown text.
	/// </summary>
	public int fraction;

	/// <summary>
	/// Set to 1 after the stop prompt is shown, so this instance shows it only once.
	/// </summary>
	public int AniImsi;

	/// <summary>
	/// Latches the zone 888 penalty so it fires only once.
	/// </summary>
	public int CrossImsi;

	/// <summary>
	/// Set on the first Update of an instance whose InColl is 3, whether or not the car has
	/// entered; it is never cleared here.
	/// </summary>
	public int TImsi;

	/// <summary>
	/// carnum value read from PlayerPrefs in Start; it selects between the two branches in
	/// OnTriggerStay.
	/// </summary>
	public int SaveData2;

	/// <summary>
	/// Starting timer values in seconds; serialized Inspector values can replace them when Unity
	/// loads the component.
	/// </summary>
	public GStopLinecollider()
	{
		this.mytimer2 = 2;
		this.mytimer10 = 3;
		this.mytimer30 = 30;
		this.mytimer20 = 20;
		this.mytimer120 = 120;
	}

	public virtual void Start()
	{
		this.SaveData2 = PlayerPrefs.GetInt("carnum");
	}

	public virtual void Update()
	{
		// While zones 7 and 8 are both flagged and the brake is on, the countdown runs and is
		// shown as seconds:hundredths; e.g. 2.37 s left shows 2:37.
		if ((this.imt3.UvarChk7 == 1 && this.imt3.UvarChk8 == 1 && this.imt.breakon == 1))
		{
			this.mytimer10 -= Time.deltaTime;
			this.seconds = (int)(this.mytimer10 % 60);
			this.fraction = (int)(this.mytimer10 * 100 % 100);
			this.timertext.text = ((string.Format("{0:0}:{1:00}", this.seconds, this.fraction)));
			// At or below zero, Uvar becomes 77, which starts mytimer30 and stops the reset branch
			// below from applying.
			if (!(this.mytimer10 > 0))
			{
				this.imt3.Uvar = 77;
				this.timertext.text = "출발";
				this.imt3.pointer9.SetActive(false);
			}
		}
		else if ((this.imt3.Uvar != 77 && this.imt3.UvarChk7 == 1 && this.imt3.UvarChk8 == 1))
		{
			// Releasing the brake in both zones before Uvar reaches 77 restarts the stop at the
			// full 3 seconds.
			this.mytimer10 = 3;
		}

		if (this.imt3.Uvar == 77)
		{
			this.mytimer30 -= Time.deltaTime;
		}

		if ((this.InColl == 3 && this.TImsi == 0))
		{
			this.TImsi = 1;
		}

		// Counts only after the garage sequence has begun (Tvar at least 1) and before parking is
		// confirmed.
		if ((this.TImsi == 1 && this.imt3.TparkingChk == 0 && this.imt3.Tvar >= 1))
			this.mytimer120 -= Time.deltaTime;
		// !(x >= 0) is true only below zero; the restart afterwards makes the penalty repeat
		// rather than fire once.
		if ((this.TImsi == 1 && !(this.mytimer120 >= 0) && this.imt3.TparkingChk == 0))
		{
			this.imt3.gamjumwin(20);
			this.imt3.gamjum.Play();
			this.mytimer120 = 120;
		}
	}

	/// <summary>
	/// Runs for the car only; it clears the zone 7 and 8 flags so the stop countdown no longer
	/// runs, and settles the speed and parking checks.
	/// </summary>
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("MainCar"))
		{
			// Leaving zone 5 while TparkingChk is still 1 calls gamjumwin(202).
			if ((this.InColl == 5 && this.imt3.TparkingChk == 1))
			{
				this.imt3.gamjumwin(202);
				this.imt3.gamjum.Play();
			}

			// Leaving zone 11 clears SpeedVar2; if speed was not held long enough, SpeedVar is not
			// 1 and gamjumwin(13) runs.
			if (this.InColl == 11)
			{
				this.imt3.SpeedVar2 = 0;
				if ((this.imt3.SpeedVar != 1))
				{
					this.imt3.gamjumwin(13);
					this.imt3.gamjum.Play();
				}
			}

			if (this.OutColl == 44)
			{
				// Reverts the 44 set on entry, so the zone 6 parking checks can match again.
				this.imt3.TvarChk = 0;
			}

			if (this.InColl == 7)
			{
				this.imt3.UvarChk7 = 0;
				this.imt3.pointer9.SetActive(false);
				this.timertext.text = string.Empty;
			}

			if (this.InColl == 8)
			{
				this.imt3.UvarChk8 = 0;
				this.imt3.pointer9.SetActive(false);
				this.timertext.text = string.Empty;
			}
		}
	}

	/// <summary>
	/// No tag check, so any collider staying in the trigger runs these steps each physics step.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if (this.SaveData2 != 1)
		{
			// Once parking is confirmed (TparkingChk 1) and sidegearswnum is 0, gamjumwin(77) runs
			// and TparkingChk moves to 2, so this fires only once.
			if ((this.imt3.TparkingChk == 1 && this.imt3.sidegearswnum == 0))
			{
				this.imt3.gamjumwin(77);
				this.imt3.TparkingChk = 2;
			}

			// Zone 6 after the 3-4-5-6 sequence. The car counts as parked when the absolute
			// rotation.y of the object found by the name Car is at most 0.9. This is the
			// quaternion's y component, not an angle. Otherwise the other help message replays
			// every step.
			if ((this.InColl == 6 && this.imt3.TvarChk == 0 && this.imt3.Tvar == 4 && this.imt3.TparkingChk == 0))
				if ((!(Mathf.Abs(GameObject.Find("Car").transform.rotation.y) > 0.9f)))
				{
					this.imt3.pointer8.SetActive(false);
					this.imt3.pointer9.SetActive(false);
					this.imt3.TparkingChk = 1;
					this.imt3.Tok.Play();
					this.imt3.helptext.text = "주차브레이크를 채워주세요.";
					this.imt3.HelpTextAni.speed = 1;
					this.imt3.HelpTextAni.Play(0);
					this.imt3.pointer3.SetActive(true);
				}
				else
				{
					this.imt3.helptext.text = "후진으로 차고에 진입하세요.";
					this.imt3.HelpTextAni.speed = 1;
					this.imt3.HelpTextAni.Play(0);
				}
		}
		else
		{
			if ((this.imt3.TparkingChk == 1 && this.imt3.sidegearswnum == 0))
			{
				this.imt3.gamjumwin(77);
				this.imt3.TparkingChk = 2;
			}

			if ((this.InColl == 6 && this.imt3.TvarChk == 0 && this.imt3.Tvar == 4 && this.imt3.TparkingChk == 0))
				if ((!(Mathf.Abs(GameObject.Find("Car").transform.rotation.y) > 0.9f)))
				{
					this.imt3.pointer8.SetActive(false);
					this.imt3.pointer9.SetActive(false);
					this.imt3.TparkingChk = 1;
					this.imt3.Tok.Play();
					this.imt3.helptext.text = "주차브레이크를 채워주세요.";
					this.imt3.HelpTextAni.speed = 1;
					this.imt3.HelpTextAni.Play(0);
					this.imt3.pointer3.SetActive(true);
				}
				else
				{
					this.imt3.helptext.text = "후진으로 차고에 진입하세요.";
					this.imt3.HelpTextAni.speed = 1;
					this.imt3.HelpTextAni.Play(0);
				}
		}

		// Shows the stop prompt once when both zones are occupied and sets UvarChk3, which later
		// makes an OutColl 6 entry call gamjumwin(12).
		if (this.imt3.UvarChk7 == 1 && this.imt3.UvarChk8 == 1 && this.imt3.Uvar != 77 && this.AniImsi == 0)
		{
			this.imt3.pointer9.SetActive(true);
			this.imt3.helptext.text = "경사코스에서 잠시 정차하세요.";
			this.imt3.HelpTextAni.speed = 1;
			this.imt3.HelpTextAni.Play(0);
			this.imt3.UvarChk3 = 1;
			this.AniImsi = 1;
		}

		// In zone 11 at speed 20 or above, mytimer2 runs down while SpeedVar is 0; at zero
		// SpeedVar becomes 1, which avoids the exit penalty, and dropping below 20 only pauses the
		// timer.
		if ((this.InColl == 11 && !(this.imt.currentSpeed < 20) && this.imt3.SpeedVar == 0))
		{
			this.mytimer2 -= Time.deltaTime;
			if (!(this.mytimer2 > 0))
			{
				this.imt3.SpeedVar = 1;
			}
		}

		// In zone 888, standing below speed 1 for more than 20 accumulated seconds calls
		// gamjumwin(18) once.
		if ((this.InColl == 888 && !(this.imt.currentSpeed >= 1) && this.CrossImsi == 0))
		{
			this.mytimer20 -= Time.deltaTime;
			if ((!(this.mytimer20 >= 0) && this.CrossImsi == 0))
			{
				this.imt3.gamjumwin(18);
				this.imt3.gamjum.Play();
				this.CrossImsi = 1;
			}
		}
	}

	/// <summary>
	/// Checks run in order, and most compare against imt4.GvarIn and GvarOut from earlier zones;
	/// this zone writes its own codes there only at the end, so the checks still see the previous
	/// zone.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("MainCar"))
		{
			if (this.InColl == 11)
			{
				this.imt3.SpeedVar2 = 1;
			}

			// Final zone: gamjumwin(45) at a score of 80 or more, 46 otherwise.
			if (this.OutColl == 12)
				if ((this.imt3.score >= 80))
				{
					this.imt3.gamjumwin(45);
					this.imt3.gamjum.Play();
				}
				else if ((this.imt3.score < 80))
				{
					this.imt3.gamjumwin(46);
					this.imt3.gamjum.Play();
				}

			if (this.InColl == 7)
			{
				this.imt3.UvarChk7 = 1;
			}

			if (this.InColl == 8)
			{
				this.imt3.UvarChk8 = 1;
			}

			// Entering OutColl 4 before Uvar is 77 calls gamjumwin(10) once and sets UvarChk2;
			// once Uvar is 77, only an expired mytimer30 calls gamjumwin(15), and that branch
			// leaves UvarChk2 at 0.
			if ((this.OutColl == 4 && this.imt3.UvarChk2 == 0))
				if ((this.imt3.Uvar != 77))
				{
					this.imt3.UvarChk2 = 1;
					this.imt3.gamjumwin(10);
					this.imt3.silkyuck.Play();
				}
				else if ((!(this.mytimer30 >= 0)))
				{
					this.imt3.gamjumwin(15);
					this.imt3.silkyuck.Play();
				}

			// After Uvar is 77, the first OutColl 5 entry calls gamjumwin(11) and latches UvarChk.
			if ((this.OutColl == 5 && this.imt3.Uvar == 77 && this.imt3.UvarChk == 0))
			{
				this.imt3.UvarChk = 1;
				this.imt3.gamjumwin(11);
				this.imt3.gamjum.Play();
			}

			if ((this.OutColl == 6 && this.imt3.UvarChk3 == 1))
			{
				this.imt3.gamjumwin(12);
				this.imt3.silkyuck.Play();
			}

			if (this.OutColl == 44)
			{
				// Marks that OnTriggerExit clears again when the car leaves.
				this.imt3.TvarChk = 44;
				this.imt4.GvarOut = 44;
			}

			// Tvar advances only when zones 3, 4, 5 and 6 are entered in that order; e.g. entering
			// 5 while Tvar is 1 leaves it at 1.
			if ((this.InColl == 3 && this.imt3.Tvar == 0))
				this.imt3.Tvar = 1;
			else if ((this.InColl == 4 && this.imt3.Tvar == 1))
				this.imt3.Tvar = 2;
			else if ((this.InColl == 5 && this.imt3.Tvar == 2))
				this.imt3.Tvar = 3;
			else if ((this.InColl == 6 && this.imt3.Tvar == 3)) this.imt3.Tvar = 4;
			if ((this.InColl == 6 && this.imt3.TvarChk == 0 && this.imt3.Tvar == 4 && this.imt3.TparkingChk == 0))
			{
				this.imt3.pointer8.SetActive(true);
				this.imt3.pointer9.SetActive(true);
			}

			// Offsets 0.345 or 1.56 record this zone in GvarIn, and 0.78 calls gamjumwin(5); exact
			// float equality means any other offset does neither.
			this.StopLineY = this.UpC.material.mainTextureOffset.y;
			if ((((this.InColl == 111 || this.InColl == 222 || this.InColl == 333) && (this.StopLineY == 0.345f || this.StopLineY == 1.56f))))
				this.imt4.GvarIn = this.InColl;
			else if ((this.InColl == 111 || this.InColl == 222 || this.InColl == 333))
				if ((this.StopLineY == 0.78f))
				{
					this.imt3.gamjumwin(5);
					this.imt3.silkyuck.Play();
				}

			if ((this.OutColl == 111))
				if ((this.imt4.GvarIn == 111 || this.imt4.GvarIn == 333 || this.imt4.GvarIn == 444))
				{
					this.imt3.gamjumwin(6);
					this.imt3.silkyuck.Play();
				}

			// Entering any of these codes calls gamjumwin(6) unconditionally.
			if ((this.OutColl == 222 || this.OutColl == 444 || this.InColl == 444 || this.InColl == 333))
			{
				this.imt3.gamjumwin(6);
				this.imt3.silkyuck.Play();
			}

			if ((this.OutColl == 333))
				if ((this.imt4.GvarIn == 222 || this.imt4.GvarIn == 333 || this.imt4.GvarIn == 444))
				{
					this.imt3.gamjumwin(6);
					this.imt3.silkyuck.Play();
				}

			// Zones 1 and 2 pair up: entering one when GvarIn or GvarOut shows the matching
			// earlier zone calls gamjumwin(6).
			if ((this.OutColl == 1))
				if ((this.imt4.GvarOut == 2 || this.imt4.GvarIn == 2 || this.imt4.GvarIn == 1))
				{
					this.imt3.gamjumwin(6);
					this.imt3.silkyuck.Play();
				}

			if ((this.OutColl == 2))
				if ((this.imt4.GvarOut == 1 || this.imt4.GvarIn == 1 || this.imt4.GvarIn == 2))
				{
					this.imt3.gamjumwin(6);
					this.imt3.silkyuck.Play();
				}

			if ((this.InColl == 1))
				if ((this.imt4.GvarOut == 1 || this.imt4.GvarIn == 2))
				{
					this.imt3.gamjumwin(6);
					this.imt3.silkyuck.Play();
				}

			if ((this.InColl == 2))
				if ((this.imt4.GvarOut == 2 || this.imt4.GvarIn == 1))
				{
					this.imt3.gamjumwin(6);
					this.imt3.silkyuck.Play();
				}

			if ((this.InColl == 10 && this.imt4.GvarOut == 11))
			{
				this.imt3.gamjumwin(6);
				this.imt3.silkyuck.Play();
			}

			// For these zone pairs, if an arrow light is on, WayLightChk2 runs 0.3 s later.
			if ((this.InColl == 2 && this.imt4.GvarOut == 1))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.InColl == 1 && this.imt4.GvarOut == 2))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.OutColl == 3 && this.imt4.GvarIn == 3))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.InColl == 9 && this.imt4.GvarOut == 4))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.OutColl == 7 && this.imt4.GvarOut == 3))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.OutColl == 8 && this.imt4.GvarOut == 7))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.OutColl == 9 && this.imt4.GvarOut == 8))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.OutColl == 10 && this.imt4.GvarIn == 1))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.OutColl == 11 && this.imt4.GvarOut == 10))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			if ((this.OutColl == 111 && this.imt4.GvarIn == 222))
				if ((this.imt3.arrowlight1 == 1 || this.imt3.arrowlight2 == 1))
					this.Invoke("WayLightChk2", 0.3f);
			// OutColl 111 right after GvarOut 9 with arrowlight1 off calls gamjumwin(7).
			if ((this.OutColl == 111 && this.imt4.GvarOut == 9 && this.imt3.arrowlight1 == 0))
			{
				this.imt3.gamjumwin(7);
				this.imt3.gamjum.Play();
			}

			if ((this.InColl == 5 && this.imt4.GvarIn == 3))
			{
				this.imt3.gamjumwin(8);
				this.imt3.gamjum.Play();
			}

			if ((this.OutColl == 3 && this.imt4.GvarOut == 333 && this.imt3.TparkingChk == 0))
			{
				this.imt3.gamjumwin(9);
				this.imt3.silkyuck.Play();
			}

			// These pairs schedule WayLightChk2 even with no light on; it tests the lights itself
			// when it runs.
			if ((this.OutColl == 111 && this.imt4.GvarIn == 222)) this.Invoke("WayLightChk2", 0.3f);
			if ((this.InColl == 2 && this.imt4.GvarOut == 1)) this.Invoke("WayLightChk2", 0.3f);
			if ((this.InColl == 1 && this.imt4.GvarOut == 2)) this.Invoke("WayLightChk2", 0.3f);
			if ((this.OutColl == 3 && this.imt4.GvarIn == 3)) this.Invoke("WayLightChk2", 0.3f);
			// Records this zone as the previous one for the next trigger; a zero code keeps the
			// old value.
			if ((this.InColl != 0))
				this.imt4.GvarIn = this.InColl;
			if ((this.OutColl != 0))
				this.imt4.GvarOut = this.OutColl;
		}
	}

	/// <summary>
	/// Calls the GearSwich method for whichever single arrow light is on; with both on or neither
	/// on, nothing happens.
	/// </summary>
	public virtual void WayLightChk2()
	{
		if ((this.imt3.arrowlight1 == 1 && this.imt3.arrowlight2 == 0))
			this.imt3.allowlightSW();
		if ((this.imt3.arrowlight2 == 1 && this.imt3.arrowlight1 == 0))
			this.imt3.allowlightSW2();
	}

	public virtual void WayLightChk()
	{
	}

	/// <summary>
	/// OnTriggerEnter reads UpC's material on every car entry, so UpC must be assigned before then.
	/// </summary>
	public virtual void Main()
	{
		this.UpC = ((Renderer)(this.CrossSign.GetComponent(typeof(Renderer))));
	}
}
