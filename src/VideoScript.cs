/*
 * Holds ad event callbacks that only log, switch sound or adjust a counter; none of them is called
 * within this file. Opening an interstitial stops all sound. Closing either a rewarded video or an
 * interstitial restarts the "game" BGM, so audio resumes after a full-screen ad.
 */
using UnityEngine;

public class VideoScript : MonoBehaviour {

	void Start () {
	}

	// リワード広告の表示の開始
	void RewardedVideoAdOpenedEvent () {
		Debug.Log ("Tester 開いた");
	}

	// リワード広告の表示の終了
	void RewardedVideoAdClosedEvent () {
		Sound.PlayBGM("game");
	}

	// 広告の在庫が有る・無い状態に切り替わると実行される
	void RewardedVideoAvailabilityChangedEvent (bool canShowAd) {
		Debug.Log ("Tester 広告在庫の有無, value = " + canShowAd);
	}

	void RewardedVideoAdStartedEvent () {
	}

	// リワードの表示が終了して閉じる前に実行される（動画が最後まで視聴された場合に呼ばれる）
	void RewardedVideoAdEndedEvent () {
	}

	// インタースティシャル再生可能
	void InterstitialAdReadyEvent () {
		Debug.Log ("Tester インステ表示可能");
	}

	// インステ表示成功
	void InterstitialAdShowSucceededEvent () {
	}

	// 広告がタップされると実行される
	void InterstitialAdClickedEvent () {
	}

	// インタースティシャル開く
	void InterstitialAdOpenedEvent () {
		Sound.StopAllSound(); // BGM、SE停止
		Debug.Log ("Tester インステ表示");
	}
	
	// インステ閉じた
	void InterstitialAdClosedEvent () {
		Sound.PlayBGM("game");
	}

	// 広告を最後まで視聴すると実行される
	void InterstitialAdRewardedEvent () {
	}

	// バナー読み込み成功
	void BannerAdLoadedEvent () {
	}

	//  バナーがタップされてインアプリブラウザが起動する直前に実行される
	void BannerAdClickedEvent () {
		// Tapping a banner lowers the stored PausedCount by one. No lower bound is applied, so a
		// count of 0 becomes -1.
		int pausedCount = UserData.GetInt("PausedCount");
		pausedCount--;
		UserData.SetInt("PausedCount", pausedCount);
	}

	//  フルスクリーンのインアプリブラウザが表示された時に実行される
	void BannerAdScreenPresentedEvent () {
	}
	

	//  フルスクリーンのインアプリブラウザが閉じた時に実行される
	void BannerAdScreenDismissedEvent () {
	}

	//  バナーがタップされてインアプリブラウザが表示される直前または外部アプリが開かれる直前に実行される
	void BannerAdLeftApplicationEvent () {
	}
}
