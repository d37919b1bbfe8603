/*
 * Plays the intro video full screen in landscape; any input cancels it, and BeforeIntro is hidden
 * 0.1 s after Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

[Serializable]
public class IntroMovie : MonoBehaviour
{
	private string selectedVideo;

	public GameObject BeforeIntro;

	public IntroMovie()
	{
		this.selectedVideo = "https://video.example/intro";
	}

	public virtual void Start()
	{
		this.Invoke("BeforIntro", 0.1f);
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Handheld.PlayFullScreenMovie(this.selectedVideo, Color.black, FullScreenMovieControlMode.CancelOnInput);
	}

	public virtual void BeforIntro()
	{
		this.BeforeIntro.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
