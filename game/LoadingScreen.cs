/*
 * Switches scenes behind a fade screen. A Pu method stores a code in Puvar and a SceneCheck value
 * in PlayerPrefs, Update turns that code into one asynchronous scene load, and the coroutine shows
 * load progress on loadingBar2 and starts the fade animation partway through.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadingScreen : MonoBehaviour
{
    public AudioSource ButtonSound;
    public string levelToLoad;

    public Image loadingBar2;
    /// <summary>
    /// Update reads these codes: 1, 2, 3, 4, 5 and 9 each choose a scene, and 6 means a load has
    /// already started.
    /// </summary>
    public int Puvar;
    /// <summary>
    /// This is 0 until Pu3 runs and then stays 1, so Pu3 acts only once.
    /// </summary>
    public int Puvar2;

    public GameObject BarImg;
    public GameObject FadeScreen;
    public Animator FadeScreenAni;

    public GameObject FadeOut;

    public float loadingTime;
    public Image loadingBar;

    public int FreeJuhangvar1;
    public int FreeJuhangvar2;
    void Start()
    {
        loadingBar.fillAmount = 0;
    }
    void Update()
    {
        // Once Pu3's load has started, the bar grows by 1/loadingTime per second: with loadingTime
        // 5 and a 0.02 s frame, that is 0.004 per frame. The test happens before adding, so the
        // last step can go slightly above 0.85.
        if (Puvar == 6 && Puvar2 == 1 && loadingBar.fillAmount <= 0.85)
        {
            loadingBar.fillAmount += (1 / loadingTime) * Time.deltaTime;
        }

        if (Puvar == 1)
        {
            StartCoroutine(DisplayLoadingScreen("MiddleScene_Ginung"));
            // Puvar is set to 6, which no branch matches, so each code starts exactly one load.
            Puvar = 6;
        }
        else if (Puvar == 2)
        {
            StartCoroutine(DisplayLoadingScreen("MiddleScene_Juhang"));
            Puvar = 6;
        }
        else if(Puvar == 3)
        {
            StartCoroutine(DisplayLoadingScreen("New_first_Scene"));
            Puvar = 6;
        }
        else if (Puvar == 4 || Puvar == 5)
        {
            // Codes 2, 4 and 5 load the same scene; they differ only in the SceneCheck value saved.
            StartCoroutine(DisplayLoadingScreen("MiddleScene_Juhang"));
            Puvar = 6;
        }
        else if(Puvar == 9)
        {
            StartCoroutine(DisplayLoadingScreen("MiddleScene_CarRacingTrack"));
            Puvar = 6;
        }
    }

    void Pu1()
    {
        ButtonSound.Play();
        Puvar = 1;
        FadeScreen.SetActive(true);
        // PlayerPrefs keeps the chosen code after the scene changes.
        PlayerPrefs.SetInt("SceneCheck", 1);
    }
    void Pu2()
    {
        ButtonSound.Play();
        Puvar = 2;
        FadeScreen.SetActive(true);
        PlayerPrefs.SetInt("SceneCheck", 2);
    }
    void Pu3()
    {
        if(Puvar2 == 0)
        {
            ButtonSound.Play();
            Puvar = 3;
            Puvar2 = 1;
            FadeScreen.SetActive(true);
            // Besides the scene code, Pu3 also stores 15 under CarGift9.
            PlayerPrefs.SetInt("CarGift9", 15);
            PlayerPrefs.SetInt("SceneCheck", 0);
        }
    }
    void Pu4()
    {
        ButtonSound.Play();
        Puvar = 4;
        FadeScreen.SetActive(true);
        PlayerPrefs.SetInt("SceneCheck", 4);
    }
    void Pu5()
    {
        ButtonSound.Play();
        Puvar = 5;
        FadeScreen.SetActive(true);
        PlayerPrefs.SetInt("SceneCheck", 5);
    }
        void Pu9()
    {
        ButtonSound.Play();
        Puvar = 9;
        FadeScreen.SetActive(true);
        PlayerPrefs.SetInt("SceneCheck", 9);
    }
    IEnumerator DisplayLoadingScreen(string level)
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(level);


        while (!async.isDone)
        {

            // Copies the load progress to loadingBar2 every frame until the operation finishes.
            loadingBar2.fillAmount = async.progress;


            // From 40% progress onward, the fade animator is enabled; enabling it again on later
            // frames has no further effect.
            if (async.progress >= 0.4)
            {
                FadeScreenAni.enabled = true;
            }


            yield return null;
        }


    }
}
