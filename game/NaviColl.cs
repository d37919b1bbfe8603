/*
 * Shows a navigation prompt when the car enters the trigger. CollN picks the distance written to
 * imt4.NaviDistance and shown in Mtext. NaviNum picks the arrow sprite and the NaviVar value
 * before Navi2 is called. The panel opens through the Animator's Open flag and closes 4 s later;
 * NaviOff2 hides it 1 s after that, leaving time for the close animation.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[Serializable]
public class NaviColl : MonoBehaviour
{
	public int CollN;

	public Text Mtext;

	public Animator NaviAnim;

	public Sprite NaviSprite1;

	public Sprite NaviSprite2;

	public Sprite NaviSprite3;

	public Sprite NaviSprite4;

	public Image NaviObject;

	public GameObject NaviObject2;

	public int NaviNum;

	public SceneJuhang imt4;

	public int Navi2;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("MainCar"))
		{
			// Set before the arrow checks, so any Navi2 call below sees this value.
			this.imt4.Navi2Var = this.Navi2;
			if ((this.CollN == 150))
			{
				// CollN 150 stores and shows 100, not 150.
				this.imt4.NaviDistance = 100;
				this.NaviObject2.SetActive(true);
				this.Mtext.text = ((string.Format("{0}", 100)));
				this.NaviAnim.SetBool("Open", true);
				this.Invoke("NaviOff", 4);
			}

			if ((this.CollN == 300))
			{
				this.imt4.NaviDistance = 300;
				this.NaviObject2.SetActive(true);
				this.Mtext.text = ((string.Format("{0}", 300)));
				this.NaviAnim.SetBool("Open", true);
				this.Invoke("NaviOff", 4);
			}

			if ((this.CollN == 10))
			{
				this.imt4.NaviDistance = 10;
				this.NaviObject2.SetActive(true);
				this.Mtext.text = ((string.Format("{0}", 10)));
				this.NaviAnim.SetBool("Open", true);
				this.Invoke("NaviOff", 4);
			}

			// A NaviNum outside 1 to 4 leaves the sprite and NaviVar unchanged and skips Navi2.
			if ((this.NaviNum == 1))
			{
				this.NaviObject.sprite = this.NaviSprite1;
				this.imt4.NaviVar = 1;
				this.imt4.Navi2();
			}
			else if ((this.NaviNum == 2))
			{
				this.NaviObject.sprite = this.NaviSprite2;
				this.imt4.NaviVar = 2;
				this.imt4.Navi2();
			}
			else if ((this.NaviNum == 3))
			{
				this.NaviObject.sprite = this.NaviSprite3;
				this.imt4.NaviVar = 3;
				this.imt4.Navi2();
			}
			else if ((this.NaviNum == 4))
			{
				this.NaviObject.sprite = this.NaviSprite4;
				this.imt4.NaviVar = 4;
				this.imt4.Navi2();
			}
		}

	}

	public virtual void NaviOff()
	{
		this.NaviAnim.SetBool("Open", false);
		this.Invoke("NaviOff2", 1);
	}

	public virtual void NaviOff2()
	{
		this.NaviObject2.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
