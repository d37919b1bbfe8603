/*
 * Checks the intro: after one step a single movie has been asked for, the screen is landscape left
 * and FirstFade is on, while BeforeIntro stays up until another 0.12 seconds pass.
 */
using UnityEngine;
using Xunit;

public class IntroTests : Scene
{
    [Fact]
    public void IntroAsksForTheMovieHidesTheCoverAndShowsTheFade()
    {
        var intro = Add<IntroMovie>("Intro");
        intro.BeforeIntro = Obj("BeforeIntro");
        var buttons = Add<ButtonInvoke_Intro>("Buttons");
        buttons.FirstFade = Obj("FirstFade");
        buttons.FirstFade.SetActive(false);

        Host.Step();
        Assert.Single(Handheld.playedMovies);
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Assert.True(buttons.FirstFade.activeSelf);
        Assert.True(intro.BeforeIntro.activeSelf);

        Host.Run(0.12f);
        Assert.False(intro.BeforeIntro.activeSelf);
    }
}
