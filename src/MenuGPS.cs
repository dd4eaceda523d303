/*
 * Drives the main-menu interstitial ad and Google Play leaderboard access. Start either
 * initialises the shared AndroidAdMobController or switches its unit ID, subscribes four
 * interstitial callbacks, starts analytics and asks for an interstitial at once. OnDestroy removes
 * those same four subscriptions. The open and left-application callbacks settle a purchase flagged
 * by payWeo: when menuBuy.myWeoChoice is below 8, opening the ad is enough, and otherwise the
 * player must leave the app through the ad. Each ad event also raises a PlayerPrefs counter
 * (AdOpen, AdClick, AdClose) that levelControlSC sends to analytics at game end.
 */
using UnityEngine;
using System.Collections;

public class MenuGPS : MonoBehaviour {
	private const string InterstitialUnityId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
	private const string MY_BANNERS_AD_UNIT_ID = "YOUR_BANNER_AD_UNIT_ID";
	/// <summary>
	/// True between a loaded callback and the next open or close callback.
	/// </summary>
	private bool IsInterstisialsAdReady;
	public int ti;
	public MenuSC menuBuy;
	/// <summary>
	/// When true, the next qualifying ad callback grants a purchase through menuBuy and clears this
	/// flag.
	/// </summary>
	public bool payWeo;
	/// <summary>
	/// Status text overwritten at each ad step: "ad call", "ad loadCall", "Loaded", "ad Open" or
	/// "ad Closed".
	/// </summary>
	public string adLoaded = "ad";

	void Awake(){
	}

	void Start(){
		// An already initialised controller only gets its unit ID changed when it differs;
		// otherwise Init is called with this ID.
		if (AndroidAdMobController.instance.IsInited) {
			if (!AndroidAdMobController.instance.InterstisialUnitId.Equals(InterstitialUnityId)) {
				AndroidAdMobController.instance.SetInterstisialsUnitID(InterstitialUnityId);
			}
		} else {
			AndroidAdMobController.instance.Init(InterstitialUnityId);
		}
		// These events belong to a shared instance that outlives this component, so OnDestroy
		// removes the same four handlers and a destroyed menu stops receiving callbacks.
		AndroidAdMobController.instance.OnInterstitialLoaded += OnInterstisialsLoaded;
		AndroidAdMobController.instance.OnInterstitialOpened += OnInterstisialsOpen;
		AndroidAdMobController.instance.OnInterstitialClosed += OnInterstisialsClosed;
		AndroidAdMobController.instance.OnInterstitialLeftApplication += OnInterstisialsLeftApplication;

		AndroidGoogleAnalytics.instance.StartTracking();
		AndroidGoogleAnalytics.instance.SetTrackerID("YOUR_TRACKER_ID");
		// The interstitial is requested only after the handlers are subscribed, so its callbacks
		// are caught.
		ShowAdd();
		Debug.Log("Anlic Sent");
		AndroidGoogleAnalytics.instance.SendView("Main Menu: ZombieV_1");
		AndroidGoogleAnalytics.instance.SendEvent("ZombieV_1:MainMenu", "TotalPlay: " + PlayerPrefs.GetInt("TotalPlay"),
		  "Started", PlayerPrefs.GetInt("TotalPlay"), "screen", "main");
	}

	void OnInterstisialsLoaded(){
		IsInterstisialsAdReady = true;
		adLoaded = "Loaded";
		Debug.Log("Ad loaded = tru");
	}

	public void ShowAdd(){
		AndroidAdMobController.instance.StartInterstitialAd();
		adLoaded = "ad call";
		Debug.Log("Ad showe call");
	}

	public void loadAdd(){
		adLoaded = "ad loadCall";
		Debug.Log("Ad load call");
	}

	void OnInterstisialsOpen(){
		// Counts every open; the value persists so levelControlSC can report it at game end.
		PlayerPrefs.SetInt("AdOpen", PlayerPrefs.GetInt("AdOpen") + 1);
		IsInterstisialsAdReady = false;
		adLoaded = "ad Open";
		// Choices below 8 are granted on open. For 8 or more only a toast is shown here, and the
		// grant waits for OnInterstisialsLeftApplication. For example, myWeoChoice 3 with payWeo
		// true hides the preloader, clears payWeo, raises tempCost by 1 and calls paidOne.
		if (payWeo && menuBuy.myWeoChoice < 8) {
			AndroidNativeUtility.HidePreloader();
			payWeo = false;
			menuBuy.tempCost++;
			menuBuy.paidOne();
		} else if (payWeo && menuBuy.myWeoChoice >= 8) {
			AndroidToast.ShowToastNotification("Click on Ad to Unlock!", 0);
		}
		Debug.Log("Ad open = tru");
	}

	void OnInterstisialsLeftApplication(){
		PlayerPrefs.SetInt("AdClick", PlayerPrefs.GetInt("AdClick") + 1);
		// Only choices of 8 or more are granted here; choices below 8 have already cleared payWeo
		// on open, so one ad cannot pay them twice.
		if (payWeo && menuBuy.myWeoChoice >= 8) {
			AndroidNativeUtility.HidePreloader();
			payWeo = false;
			menuBuy.tempCost++;
			menuBuy.paidOne();
			AndroidToast.ShowToastNotification("Valid click", 0);
		}
		Debug.Log("Ad Left Application = tru");
	}

	void OnInterstisialsClosed(){
		PlayerPrefs.SetInt("AdClose", PlayerPrefs.GetInt("AdClose") + 1);
		IsInterstisialsAdReady = false;
		adLoaded = "ad Closed";
		// Incremented once per closed interstitial.
		ti++;
		Debug.Log("Ad closed = tru");
	}

	public void startGooglePlayService(){
		// When connected, the score is submitted and the board shown. Otherwise only a connection
		// is started, and no score is submitted in this call.
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			GooglePlayManager.ActionLeaderboardsLoaded += OnLeaderBoardsLoaded;
			GooglePlayManager.Instance.LoadLeaderBoards();
			GooglePlayManager.Instance.SubmitScoreById("YOUR_LEADERBOARD_ID", PlayerPrefs.GetInt("highScore"));
			GooglePlayManager.Instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID");
			Debug.Log("Connected to the GPlay");
		} else {
			GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
			GooglePlayConnection.Instance.Connect();
		}
		// Runs in both branches, so the leaderboards UI is requested even while a connection is
		// still pending.
		GooglePlayManager.Instance.ShowLeaderBoardsUI();
	}

	void OnLeaderBoardsLoaded(GooglePlayResult result){
		// Removed on the first result, so each subscription handles exactly one load.
		GooglePlayManager.ActionLeaderboardsLoaded -= OnLeaderBoardsLoaded;
		if (result.IsSucceeded) {
			// Returns early when the board is missing, because GetCurrentPlayerScore below needs a
			// board.
			if (GooglePlayManager.Instance.GetLeaderBoard("YOUR_LEADERBOARD_ID") == null) {
				Debug.Log("Leader boards loadedYOUR_LEADERBOARD_ID  Lead:  not found in leader boards list");
				return;
			}
			GPLeaderBoard leaderBoard = GooglePlayManager.Instance.GetLeaderBoard("YOUR_LEADERBOARD_ID");
			// The all-time global score is only logged; it is not stored.
			long score = leaderBoard.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.GLOBAL).LongScore;
			GooglePlayManager.Instance.ShowLeaderBoardsUI();
			Debug.Log("YOUR_LEADERBOARD_ID :  score" + score.ToString());
		} else {
			AndroidMessage.Create("Leader-Boards Loaded error: ", result.Message);
		}
	}

	/// <summary>
	/// Coroutine that must be run with StartCoroutine. It waits 2 seconds of scaled time and then
	/// connects only if not already connected.
	/// </summary>
	public IEnumerator explosionNow(){
		yield return new WaitForSeconds(2f);
		if (GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
			Debug.Log("Connected to the GPlay");
		} else {
			GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
			GooglePlayConnection.Instance.Connect();
		}
	}

	void ActionConnectionResultReceived(GooglePlayConnectionResult result){
		// Unsubscribes first, so each Connect call is handled once.
		GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
		if (result.IsSuccess) {
			Debug.Log("Connected!");
		} else {
			Debug.Log("Cnnection failed with code: " + result.code.ToString());
		}
	}

	void Update(){
	}

	void OnDestroy(){
		AndroidAdMobController.instance.OnInterstitialLoaded -= OnInterstisialsLoaded;
		AndroidAdMobController.instance.OnInterstitialOpened -= OnInterstisialsOpen;
		AndroidAdMobController.instance.OnInterstitialClosed -= OnInterstisialsClosed;
		AndroidAdMobController.instance.OnInterstitialLeftApplication -= OnInterstisialsLeftApplication;
	}
}
