/*
 * Shows the Unity Ads placement named rewardedVideo, only when it reports ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PlayVideoReward : MonoBehaviour
{
	public void PlayRewardedVideo(){
		if (Advertisement.IsReady ("rewardedVideo")) {
				Advertisement.Show ("rewardedVideo");
			}
	}
}
