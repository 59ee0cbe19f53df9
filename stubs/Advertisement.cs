// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad is fetched or shown; each
// placement asked for is recorded and printed. Nothing is paid or rewarded.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// The placements shown, in order.
        /// </summary>
        public static readonly List<string> shown = new List<string>();

        public static bool IsReady(string _placementId)
        {
            return true;
        }

        public static void Show(string _placementId)
        {
            shown.Add(_placementId);
            Console.WriteLine("Advertisement.Show: " + _placementId);
        }
    }
}
