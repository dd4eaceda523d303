// Stand-in for the Android native plug-in and the services behind it: AdMob interstitials, Google
// Analytics, toasts, dialogs, the preloader, the Google+ button, Google Play sign-in and
// leaderboards. Nothing reaches a device or a server: what would be shown or sent is printed, and
// the host answers dialogs and clicks ads through the calls marked host side.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One instance of T, made on first use and kept across level loads.
/// </summary>
public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T made;

	public static T instance
	{
		get
		{
			if (made == null || made.destroyed)
			{
				GameObject go = new GameObject(typeof(T).Name);
				made = go.AddComponent<T>();
				DontDestroyOnLoad(go);
			}
			return made;
		}
	}

	public static T Instance { get { return instance; } }
}

/// <summary>
/// Interstitial ads: one asked for on an inited controller shows on the next frame, as a loaded ad
/// would (Loaded, then Opened).
/// </summary>
public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
	public bool IsInited;
	public string InterstisialUnitId = "";
	public event Action OnInterstitialLoaded;
	public event Action OnInterstitialOpened;
	public event Action OnInterstitialClosed;
	public event Action OnInterstitialLeftApplication;
	int askedAt = -1;
	bool showing;

	public void Init(string unitId)
	{
		IsInited = true;
		InterstisialUnitId = unitId;
	}

	public void SetInterstisialsUnitID(string unitId)
	{
		InterstisialUnitId = unitId;
	}

	public void StartInterstitialAd()
	{
		if (IsInited)
		{
			askedAt = Time.frameCount;
		}
	}

	void Update()
	{
		if (askedAt < 0 || Time.frameCount <= askedAt)
		{
			return;
		}
		askedAt = -1;
		showing = true;
		Console.WriteLine("[ad] interstitial " + InterstisialUnitId + " shown");
		raise(OnInterstitialLoaded);
		raise(OnInterstitialOpened);
	}

	/// <summary>
	/// Host side: the player clicks the ad on screen and leaves the app.
	/// </summary>
	public void ClickAd()
	{
		if (showing)
		{
			raise(OnInterstitialLeftApplication);
		}
	}

	/// <summary>
	/// Host side: the player closes the ad on screen.
	/// </summary>
	public void CloseAd()
	{
		if (showing)
		{
			showing = false;
			raise(OnInterstitialClosed);
		}
	}

	static void raise(Action handlers)
	{
		if (handlers != null)
		{
			handlers();
		}
	}
}

/// <summary>
/// Analytics: views and events are printed as they would be sent.
/// </summary>
public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void StartTracking()
	{
		Console.WriteLine("[analytics] tracking started");
	}

	public void SetTrackerID(string trackerId)
	{
		Console.WriteLine("[analytics] tracker " + trackerId);
	}

	public void SendView(string screen)
	{
		Console.WriteLine("[analytics] view " + screen);
	}

	public void SendEvent(string category, string action, string label, long value = 0, string key = null, string keyValue = null)
	{
		Console.WriteLine("[analytics] event " + category + " | " + action + " | " + label + " | " + value);
	}
}

/// <summary>
/// Toast notifications, printed.
/// </summary>
public static class AndroidToast
{
	public static void ShowToastNotification(string text, int duration = 0)
	{
		Console.WriteLine("[toast] " + text);
	}
}

/// <summary>
/// The native preloader, printed.
/// </summary>
public static class AndroidNativeUtility
{
	public static void ShowPreloader(string title, string message)
	{
		Console.WriteLine("[preloader] " + title + " " + message);
	}

	public static void HidePreloader()
	{
		Console.WriteLine("[preloader] hidden");
	}
}

/// <summary>
/// A native message box, printed.
/// </summary>
public class AndroidMessage
{
	public static AndroidMessage Create(string title, string message)
	{
		Console.WriteLine("[message] " + title + message);
		return new AndroidMessage();
	}
}

/// <summary>
/// A native dialog: printed and kept open until the host answers it.
/// </summary>
public class AndroidDialog
{
	public event Action<AndroidDialogResult> ActionComplete;

	/// <summary>
	/// Host side: the dialog on screen, or null.
	/// </summary>
	public static AndroidDialog open;

	/// <summary>
	/// Host side: the dialog's title.
	/// </summary>
	public string title;

	static AndroidDialog()
	{
		Engine.resetting += () => open = null;
	}

	public static AndroidDialog Create(string title, string message)
	{
		Console.WriteLine("[dialog] " + title + ": " + message);
		open = new AndroidDialog { title = title };
		return open;
	}

	/// <summary>
	/// Host side: the player answers the open dialog, which closes.
	/// </summary>
	public static void Answer(AndroidDialogResult result)
	{
		AndroidDialog dialog = open;
		open = null;
		if (dialog.ActionComplete != null)
		{
			dialog.ActionComplete(result);
		}
	}
}

/// <summary>
/// The Google+ button: printed; the host clicks it.
/// </summary>
public class AN_PlusButton
{
	public event Action ButtonClicked;

	/// <summary>
	/// Host side: the button last shown, or null once it is hidden.
	/// </summary>
	public static AN_PlusButton shown;

	static AN_PlusButton()
	{
		Engine.resetting += () => shown = null;
	}

	public AN_PlusButton(string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation)
	{
		Console.WriteLine("[plus button] " + url);
	}

	public void SetGravity(TextAnchor gravity) { Console.WriteLine("[plus button] at " + gravity); }
	public void Show() { shown = this; Console.WriteLine("[plus button] shown"); }
	public void Hide() { shown = null; Console.WriteLine("[plus button] hidden"); }
	public void Refresh() { Console.WriteLine("[plus button] refreshed"); }

	/// <summary>
	/// Host side: the player clicks the button.
	/// </summary>
	public void Click()
	{
		if (ButtonClicked != null)
		{
			ButtonClicked();
		}
	}
}

/// <summary>
/// How a sign-in ended.
/// </summary>
public class GooglePlayConnectionResult
{
	public bool IsSuccess;
	public int code;
}

/// <summary>
/// Google Play sign-in: Connect signs the player in.
/// </summary>
public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static GPConnectionState State;
	public static event Action<GooglePlayConnectionResult> ActionConnectionResultReceived;

	static GooglePlayConnection()
	{
		Engine.resetting += () => { State = GPConnectionState.STATE_UNCONFIGURED; ActionConnectionResultReceived = null; };
	}

	public void Connect()
	{
		State = GPConnectionState.STATE_CONNECTED;
		Console.WriteLine("[google play] signed in");
		if (ActionConnectionResultReceived != null)
		{
			ActionConnectionResultReceived(new GooglePlayConnectionResult { IsSuccess = true });
		}
	}
}

/// <summary>
/// How a Google Play request ended.
/// </summary>
public class GooglePlayResult
{
	public bool IsSucceeded;
	public string Message = "";
}

/// <summary>
/// A player's score on a board.
/// </summary>
public class GPScore
{
	public long LongScore;
}

/// <summary>
/// A leaderboard with the player's best score.
/// </summary>
public class GPLeaderBoard
{
	internal long best;

	public GPScore GetCurrentPlayerScore(GPBoardTimeSpan timeSpan, GPCollectionType collection)
	{
		return new GPScore { LongScore = best };
	}
}

/// <summary>
/// Google Play leaderboards: submitted scores are kept per board, the best one counting; boards
/// load on the next frame, and fail when the player is not signed in.
/// </summary>
public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public static event Action<GooglePlayResult> ActionLeaderboardsLoaded;
	Dictionary<string, GPLeaderBoard> boards = new Dictionary<string, GPLeaderBoard>();
	int askedAt = -1;

	static GooglePlayManager()
	{
		Engine.resetting += () => ActionLeaderboardsLoaded = null;
	}

	public void SubmitScoreById(string leaderboardId, long score)
	{
		if (!boards.ContainsKey(leaderboardId))
		{
			boards[leaderboardId] = new GPLeaderBoard();
		}
		boards[leaderboardId].best = Math.Max(boards[leaderboardId].best, score);
		Console.WriteLine("[google play] score " + score + " submitted to " + leaderboardId);
	}

	public GPLeaderBoard GetLeaderBoard(string leaderboardId)
	{
		GPLeaderBoard board;
		return boards.TryGetValue(leaderboardId, out board) ? board : null;
	}

	public void LoadLeaderBoards()
	{
		askedAt = Time.frameCount;
	}

	void Update()
	{
		if (askedAt < 0 || Time.frameCount <= askedAt)
		{
			return;
		}
		askedAt = -1;
		bool connected = GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED;
		if (ActionLeaderboardsLoaded != null)
		{
			ActionLeaderboardsLoaded(new GooglePlayResult { IsSucceeded = connected, Message = connected ? "" : "not signed in" });
		}
	}

	public void ShowLeaderBoardById(string leaderboardId)
	{
		Console.WriteLine("[google play] leaderboard " + leaderboardId + " shown");
	}

	public void ShowLeaderBoardsUI()
	{
		Console.WriteLine("[google play] leaderboards shown");
	}
}
