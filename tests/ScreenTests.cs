using MelriRia;
using UnityEngine;
using Xunit;
using Screen = MelriRia.Screen;

public class ScreenTests : SceneTest
{
    static bool InScene(Component component)
    {
        return System.Array.IndexOf(Object.FindObjectsOfType(component.GetType()), component) >= 0;
    }

    [Fact]
    public void LaunchRunsSetupOnNewScreenAndClosingCallsOnClose()
    {
        var prefab = new GameObject("Plain");
        prefab.AddComponent<Screen>();
        Engine.RegisterPrefab("Plain", prefab);
        Screen launched = null;
        bool closed = false;
        var launcher = new ScreenLauncher("Plain", "test", screen => launched = screen);

        Assert.False(launcher.wasLaunched);
        launcher.Launch(() => closed = true);
        Assert.True(launcher.wasLaunched);
        // Launch works on a copy of the prefab, handed to the setup callback; Close then runs the
        // callback given to Launch and removes the copy from the scene.
        Assert.NotSame(prefab, launched.gameObject);
        Assert.True(InScene(launched));

        launched.Close();
        Assert.True(closed);
        Assert.False(InScene(launched));
    }

    [Fact]
    public void LoadingScreenTimesOutAndCloses()
    {
        bool timedOut = false;
        LoadingScreen loading = Build<LoadingScreen>(screen =>
        {
            screen.loadingBarSprite = new GameObject("Bar");
            screen.loadingLabel = ExampleScene.AddChild<tk2dTextMesh>(screen.gameObject, "Label");
            screen.timeout = 3;
        });
        loading.onTimeout += () => timedOut = true;

        // With a timeout of 3, three one-second frames leave the screen open with its default
        // text; the fourth raises onTimeout and closes it.
        for (int frame = 0; frame < 3; frame++)
            Engine.RunFrame(1);
        Assert.Equal(LoadingScreen.DEFAULT_LOADING_TEXT, loading.loadingLabel.text);
        Assert.False(timedOut);
        Assert.True(InScene(loading));

        Engine.RunFrame(1);
        Assert.True(timedOut);
        Assert.False(InScene(loading));
    }

    [Fact]
    public void BuyClosesNoMoreCoinsScreenAndRaisesOnBuyPressed()
    {
        NoMoreCoinsScreen coins = Build<NoMoreCoinsScreen>(screen => screen.buyButton = ExampleScene.AddChild<tk2dUIItem>(screen.gameObject, "Buy"));
        bool bought = false;
        coins.onBuyPressed += () => bought = true;
        Engine.RunFrame(0.02f);

        // One buy press both raises onBuyPressed and closes the screen.
        coins.buyButton.Press();
        Assert.True(bought);
        Assert.False(InScene(coins));
    }

    [Fact]
    public void RateWindowSendsEachAnswerToUniRateAndCloses()
    {
        ExampleScene.RegisterRateWindow();
        RateWindow window = null;
        var launcher = new ScreenLauncher("RateWindow", "test", screen => window = screen.GetComponent<RateWindow>());

        // Each launch hands a new window to the setup callback, which rebinds window, so the
        // second answer is read from a fresh screen; each button sends its answer to UniRate and
        // closes the window.
        launcher.Launch(() => { });
        Engine.RunFrame(0.02f);
        window.rateBtn.Press();
        Assert.Equal("UniRateUserWantToRate", UniRate.Instance.lastAnswer);
        Assert.False(InScene(window));

        launcher.Launch(() => { });
        Engine.RunFrame(0.02f);
        window.closeBtn.Press();
        Assert.Equal("UniRateUserDeclinedPrompt", UniRate.Instance.lastAnswer);
        Assert.False(InScene(window));
    }
}
