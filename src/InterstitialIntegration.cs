/*
 * Shows full-screen ads from AppLovin or Chartboost, held back by a call counter. On the first
 * Start outside the editor it picks either the PARTNER or the TELVOTRO id set for the session,
 * creates Chartboost with that app id and signature, and gives AppLovin its SDK key. The static
 * _inited flag keeps that setup to once per process. Every later Start caches a Chartboost
 * interstitial, preloads an AppLovin one, and calls ShowInterstial if AllowShowInterstitial was
 * set elsewhere. ShowInterstial prefers a preloaded AppLovin ad, falls back to a cached Chartboost
 * ad, and shows nothing when neither is ready.
 */
using UnityEngine;
using GameAnalyticsSDK;
using Facebook.Unity;
using ChartboostSDK;

public class InterstitialIntegration : MonoBehaviour {

    static string APPLOVIN_APP_ID = string.Empty;
    static string UNITY_ADS_ID = string.Empty;
    static string NAME = string.Empty;

    // settings
    public static bool AllowShowInterstitial;
    /// <summary>
    /// Set true when a call gets past the counter and false when the counter holds it back; it
    /// stays true even when neither network had an ad ready, and no code in this class clears it
    /// after the ad closes.
    /// </summary>
    public static bool ShowingInterstitial;

    // chartboost on page unit id's
    static string CHARTBOOST_INTERSTITIAL_UNIT_ID = string.Empty;
   
    // chartboost app id & app signature defines here
    static string CHARTBOOST_APP_ID = string.Empty;
    static string CHARTBOOST_APP_SIGNATURE = string.Empty;

    private const string CHARTBOOST_INTERSTITIAL_UNIT_ID_TELVOTRO = "A";
    private const string CHARTBOOST_APP_ID_TELVOTRO = "YOUR_CHARTBOOST_APP_ID";
    private const string CHARTBOOST_APP_SIGNATURE_TELVOTRO = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private const string CHARTBOOST_INTERSTITIAL_UNIT_ID_PARTNER = "A";
    private const string CHARTBOOST_APP_ID_PARTNER = "YOUR_PARTNER_CHARTBOOST_APP_ID";
    private const string CHARTBOOST_APP_SIGNATURE_PARTNER = "YOUR_PARTNER_CHARTBOOST_APP_SIGNATURE";

    private const string CHARTBOOST_INTERSTITIAL_UNIT_ID_TELVOTRO_AMAZON = "A";
    private const string CHARTBOOST_APP_ID_TELVOTRO_AMAZON = "YOUR_AMAZON_CHARTBOOST_APP_ID";
    private const string CHARTBOOST_APP_SIGNATURE_TELVOTRO_AMAZON = "YOUR_AMAZON_CHARTBOOST_APP_SIGNATURE";

    private const string CHARTBOOST_INTERSTITIAL_UNIT_ID_PARTNER_AMAZON = "A";
    private const string CHARTBOOST_APP_ID_PARTNER_AMAZON = "YOUR_PARTNER_AMAZON_CHARTBOOST_APP_ID";
    private const string CHARTBOOST_APP_SIGNATURE_PARTNER_AMAZON = "YOUR_PARTNER_AMAZON_CHARTBOOST_APP_SIGNATURE";
    
    // UNityAds
    private const string UNITY_ADS_ID_TELVOTRO = "";
    private const string UNITY_ADS_ID_PARTNER = "";
 
    // AppLovin
    private const string APPLOVIN_ADS_ID_TELVOTRO = "YOUR_APPLOVIN_SDK_KEY";
    private const string APPLOVIN_ADS_ID_PARTNER = "YOUR_PARTNER_APPLOVIN_SDK_KEY"; 

    // others
    static bool _inited;

    // counter display interstitial ad's
    static int _adCounter;
    static int _adCounterGameStart;
 

	// Use this for initialization
    void Start()
    {
        // In the editor Start returns before any SDK work, so AllowShowInterstitial keeps its
        // value for a later Start.
        if (Application.isEditor)
        {
            return;
        }

        // Statics survive scene reloads, so the id choice and SDK creation happen once per
        // process, while the caching and show check below run on every Start.
        if (!_inited)
		{
            AppLovin.InitializeSdk();

            // Random.value is in [0, 1], so about 30% of sessions use the PARTNER ids and the rest
            // the TELVOTRO ids.
            if (Random.value <= 0.3f)
            {
                CHARTBOOST_INTERSTITIAL_UNIT_ID = CHARTBOOST_INTERSTITIAL_UNIT_ID_PARTNER;
                CHARTBOOST_APP_ID = CHARTBOOST_APP_ID_PARTNER;
                CHARTBOOST_APP_SIGNATURE = CHARTBOOST_APP_SIGNATURE_PARTNER;

                UNITY_ADS_ID = string.Empty; 
                NAME = "Beta Labs GooglePlay";
                APPLOVIN_APP_ID = APPLOVIN_ADS_ID_PARTNER;
            }
            else
            {

                CHARTBOOST_INTERSTITIAL_UNIT_ID = CHARTBOOST_INTERSTITIAL_UNIT_ID_TELVOTRO;
                CHARTBOOST_APP_ID = CHARTBOOST_APP_ID_TELVOTRO;
                CHARTBOOST_APP_SIGNATURE = CHARTBOOST_APP_SIGNATURE_TELVOTRO;

                UNITY_ADS_ID = string.Empty; 
                NAME = "Alpha Labs GooglePlay";
                APPLOVIN_APP_ID = APPLOVIN_ADS_ID_TELVOTRO;          
            }
            
                

            // chartboost setup
            ChartboostSDK.Chartboost.CreateWithAppId(CHARTBOOST_APP_ID, CHARTBOOST_APP_SIGNATURE); // init chartboost
            _inited = true;

            // AppLovin setup          
            AppLovin.InitializeSdk();
            AppLovin.SetSdkKey(APPLOVIN_APP_ID);
            Debug.Log("ADS inited "+NAME);

        }

        // Both networks are asked for an ad on every scene load, before the show check below, so a
        // later call has a chance of finding one ready.
        ChartboostSDK.Chartboost.cacheInterstitial(CBLocation.Default); // chartboost cache

        AppLovin.PreloadInterstitial(null);
        Debug.Log("ADS ReturnedFromGame = "+AllowShowInterstitial);
        // Setting this flag does not guarantee an ad, because ShowInterstial still applies its
        // five-call counter.
        if (AllowShowInterstitial)
        {
            ShowInterstial();
            // ShowInterstial clears the flag only when it gets past the counter; clearing it here
            // also covers the counted-out case, so the next Start does not retry.
            AllowShowInterstitial = false;

        }

    }    

    static void ShowMoreGames()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return;
        }

    }
     

    
    public void CacheInterstitialChartboost()
    {
        ChartboostSDK.Chartboost.cacheInterstitial(CBLocation.Default);
    }

    public void ShowInterstitialChartboost1()
    {
        ShowAdChartboost();
    }
    

    public static void ShowInterstial()
    {
        if (Application.isEditor)
        {
            return;
        }

        // Trace: calls one to four raise the counter to 1 through 4 and return; the fifth reaches
        // 5, resets it to 0 and goes on, so at most one call in five tries to show an ad. Editor
        // calls return before counting.
        _adCounter += 1;
        if (_adCounter <= 4)
        {
            Debug.Log("ADS Don't display Interstitial");
            ShowingInterstitial = false;
            return;
        }
        else
        {
            _adCounter = 0;
        }

        ShowingInterstitial = true;
        AllowShowInterstitial = false;
        Debug.Log("ADS ShowInterstialGameOverSurvival");      

        // chartboost

        bool hasCachedChartboost = ChartboostSDK.Chartboost.hasInterstitial(CBLocation.Default);
        Debug.Log("ADS hasCachedChartboost = "+ hasCachedChartboost);

        // applovin
        bool hasCachedApplovin = AppLovin.HasPreloadedInterstitial(null);
        Debug.Log("ADS hasCachedApplovin = " + hasCachedApplovin);
        // AppLovin wins when both networks are ready, and the cached Chartboost ad stays cached
        // for a later call.
        if (hasCachedApplovin) 
        {
            ShowApplovinAds();
        }
        else if (hasCachedChartboost)
        {            
            ShowAdChartboost(); // show the chartboost ad          
        }
        
    }

    private static void ShowApplovinAds()
    {              
        Debug.Log("ADS Show "+NAME+" Applovin ad!");
        if (!Application.isEditor)
        {
            AppLovin.ShowInterstitial();           
        }
        // Preloading right after a show gives the next allowed call an ad; Chartboost is re-cached
        // only by Start or CacheInterstitialChartboost.
        AppLovin.PreloadInterstitial(null);  // reload the applovin ad
    }
  

    /// <summary>
    /// This does no cache check of its own, and ShowInterstitialChartboost1 calls it directly, so
    /// that path skips both the counter and hasInterstitial.
    /// </summary>
    private static void ShowAdChartboost() //display the chartboost ad
    {
        Debug.Log("ADS Show "+NAME+" ChartboostAndroid!");
        if (!Application.isEditor)
        {
            ChartboostSDK.Chartboost.showInterstitial(CBLocation.Default);
        }
    }
    
}
