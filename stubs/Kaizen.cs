// Stand-in for the studio SDK SGS and its ad service: the player's cash is kept in PlayerPrefs, and
// the ad service only reports each request; it shows nothing and grants nothing.
using UnityEngine;

namespace SGS
{
	public static class Kaizen
	{
		public static KaizenAds Ads;

		public static int PLAYER_CASH {
			get { return PlayerPrefs.GetInt ("PLAYER_CASH"); }
			set { PlayerPrefs.SetInt ("PLAYER_CASH", value); }
		}
	}

	public class KaizenAds : MonoBehaviour
	{
		void Awake () { Kaizen.Ads = this; }

		public void ShowRewardBasedVideo () { print ("Ad requested: rewarded video"); }
		public void ShowGamePauseAd () { print ("Ad requested: game pause"); }
		public void ShowLevelFailedAd () { print ("Ad requested: level failed"); }
		public void ShowLevelCompleteAd () { print ("Ad requested: level complete"); }
		public void ShowBackToMainAd () { print ("Ad requested: back to main"); }
	}
}
