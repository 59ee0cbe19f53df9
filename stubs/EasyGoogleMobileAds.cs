// Stand-in for the EasyGoogleMobileAds plug-in: no ad is fetched or shown; the interstitial counts
// and prints each show once it has been prepared.
using System;

/// <summary>
/// The plug-in's entry point.
/// </summary>
public static class EasyGoogleMobileAds
{
    static readonly InterstitialManager interstitialManager = new InterstitialManager();

    public static InterstitialManager GetInterstitialManager()
    {
        return interstitialManager;
    }
}

/// <summary>
/// The interstitial: prepared once, then shown as often as asked.
/// </summary>
public class InterstitialManager
{
    public int shown;
    bool prepared;

    public void SetTestDevices(bool _testMode, string[] _testDevices)
    {
    }

    public void PrepareInterstitial(string _adUnitId)
    {
        prepared = true;
    }

    public void ShowInterstitial()
    {
        if (prepared)
        {
            shown++;
            Console.WriteLine("Interstitial shown");
        }
    }
}
