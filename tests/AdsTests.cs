/*
 * Checks how InterstitialIntegration spreads its show calls over the Chartboost and AppLovin
 * classes, judged by their cached state and console lines. xUnit runs the constructor before each
 * test to bring the shared statics to one start: the turn counter just past a fifth call and no ad
 * held by either network. Calls runs the show method a given number of times and returns what it
 * printed; CacheBoth gives both networks an ad.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class AdsTests
{
    const string AppLovinShown = "AppLovin: interstitial shown";
    const string ChartboostShown = "Chartboost: interstitial shown";

    public AdsTests()
    {
        Application.isEditor = false;
        // Calls until the fifth, so the counter starts again from 0; then no ad is left cached.
        for (int q = 0; q < 5 && !InterstitialIntegration.ShowingInterstitial; q++)
        {
            InterstitialIntegration.ShowInterstial();
        }
        // Whatever ad an earlier test left cached is used up here.
        Chartboost.showInterstitial(CBLocation.Default);
        AppLovin.ShowInterstitial();
    }

    static string Calls(int count) => Scene.Output(() =>
    {
        for (int q = 0; q < count; q++)
        {
            InterstitialIntegration.ShowInterstial();
        }
    });

    static void CacheBoth()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
        AppLovin.PreloadInterstitial(null);
    }

    [Fact]
    public void StartCachesBothNetworksAndShowsWhenAllowed()
    {
        // After four calls, the show that the load is allowed to make falls on a fifth call, which
        // goes to AppLovin.
        Calls(4);
        InterstitialIntegration.AllowShowInterstitial = true;
        string output = Scene.Output(() => Scene.Load(() => new GameObject("Ads").AddComponent<InterstitialIntegration>()));
        Assert.True(Chartboost.hasInterstitial(CBLocation.Default));
        Assert.True(AppLovin.HasPreloadedInterstitial(null));
        Assert.Contains(AppLovinShown, output);
        Assert.False(InterstitialIntegration.AllowShowInterstitial);
    }

    [Fact]
    public void EveryFifthCallShowsAppLovinElseChartboost()
    {
        CacheBoth();
        string output = Calls(4);
        Assert.DoesNotContain("shown", output);
        Assert.False(InterstitialIntegration.ShowingInterstitial);
        output = Calls(1);
        Assert.Contains(AppLovinShown, output);
        Assert.DoesNotContain(ChartboostShown, output);
        Assert.True(InterstitialIntegration.ShowingInterstitial);

        // With AppLovin's ad used up, the next fifth call, the tenth, falls back to Chartboost.
        AppLovin.ShowInterstitial();
        Assert.Contains(ChartboostShown, Calls(5));
    }

    [Fact]
    public void FifthCallWithNothingCachedUsesUpTheTurn()
    {
        string output = Calls(5);
        Assert.DoesNotContain("shown", output);
        Assert.True(InterstitialIntegration.ShowingInterstitial);
        CacheBoth();
        Assert.DoesNotContain("shown", Calls(1));
    }

    [Fact]
    public void EditorCallsNoSdkAndKeepsTheCounter()
    {
        Calls(4);
        // The editor call does not count: after it, the next call outside the editor is still the
        // fifth and shows AppLovin.
        Application.isEditor = true;
        Scene.Load(() => new GameObject("Ads").AddComponent<InterstitialIntegration>());
        Assert.False(Chartboost.hasInterstitial(CBLocation.Default));
        Assert.False(AppLovin.HasPreloadedInterstitial(null));
        Assert.DoesNotContain("shown", Calls(1));
        Application.isEditor = false;
        CacheBoth();
        Assert.Contains(AppLovinShown, Calls(1));
    }

    [Fact]
    public void ChartboostShowsStraightAwayWithoutTheCounter()
    {
        // No frame runs, so Start does not run; the direct cache and show calls bypass the
        // every-fifth-call counter.
        var ads = new GameObject("Ads").AddComponent<InterstitialIntegration>();
        ads.CacheInterstitialChartboost();
        Assert.Contains(ChartboostShown, Scene.Output(ads.ShowInterstitialChartboost1));
    }
}
