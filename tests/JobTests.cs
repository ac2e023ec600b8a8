/*
 * Runs the game's scripts inside Host and checks what they leave behind in PlayerPrefs, in
 * Application's level and quit fields, in the store's static status and on the console. Each test
 * gets a fresh instance. Its constructor wipes the engine's static PlayerPrefs and Application
 * fields and routes the console into a StringWriter. Dispose puts the console back and turns
 * StoreInventory.marketPays off again. Game time, pending Invokes and the kept-on-load list are
 * static too, and nothing here resets them.
 */
using System;
using System.IO;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's PlayerPrefs and the store are static: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, through the host (example/Host.cs) and the game's scripts, then the branches they rest on.
public class JobTests : IDisposable {

	readonly StringWriter output = new StringWriter ();
	/// <summary>
	/// Captured before the constructor redirects output, so that Dispose can hand the real console
	/// back to the runner and to later tests.
	/// </summary>
	readonly TextWriter console = Console.Out;

	public JobTests () {
		// A new Host reads PlayerPrefs during Awake and Start, so a key left by an earlier test,
		// such as Car01 = 1, would change the labels and defaults checked here.
		PlayerPrefs.DeleteAll ();
		// -1 means no LoadLevel has happened yet, so a test asserting -1 proves that a step loaded
		// nothing.
		Application.loadedLevel = -1;
		// Both BackKeyQuits and Program's input loop rely on quitting being false until Escape is
		// taken.
		Application.quitting = false;
		Console.SetOut (output);
	}

	public void Dispose () {
		StoreInventory.marketPays = false;
		Console.SetOut (console);
	}

	/// <summary>
	/// Returns the text captured since the last call and empties the buffer, so each call sees only
	/// newer output. A bare call just discards what came before.
	/// </summary>
	string Printed () {
		string printed = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return printed;
	}

	static string Label (Host host) {
		return host.unlock.gameObject.GetComponent<Text> ().text;
	}

	/// <summary>
	/// Starts from car 0 and presses Rite car times. Each Rite moves SetCount on by one, so ShowCar
	/// (3) leaves car 3 shown.
	/// </summary>
	static Host ShowCar (int car) {
		Host host = new Host ();
		for (int c = 0; c < car; c++) {
			host.Take ("Rite");
		}
		return host;
	}

	[Fact]
	public void FirstLaunchSetsTheCarTreeAndALaterOneKeepsIt () {
		Host host = new Host ();
		for (int car = 1; car <= 9; car++) {
			Assert.Equal (0, PlayerPrefs.GetInt ("Car0" + car));
		}
		Assert.Equal (0, PlayerPrefs.GetInt ("ads"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Mp3"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Mode"));
		Assert.Equal (0, PlayerPrefs.GetInt ("GetScore"));
		Assert.True (host.menu.SoundOn.activeSelf);
		Assert.False (host.menu.SoundOff.activeSelf);

		// The second Host stands for a later launch on the same PlayerPrefs. Owned cars and the
		// music choice are expected to survive it, while GetScore goes back to 0.
		PlayerPrefs.SetInt ("Car01", 1);
		PlayerPrefs.SetInt ("Mp3", 0);
		PlayerPrefs.SetInt ("GetScore", 7);
		host = new Host ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Car01"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Mp3"));
		Assert.Equal (0, PlayerPrefs.GetInt ("GetScore"));
		Assert.False (host.menu.SoundOn.activeSelf);
		Assert.True (host.menu.SoundOff.activeSelf);
	}

	[Fact]
	public void MusicOffAndOnSwapTheSoundObjects () {
		Host host = new Host ();
		Assert.True (host.selection.Sound.activeSelf);
		host.Take ("MusicOff");
		Assert.Equal (0, PlayerPrefs.GetInt ("Mp3"));
		Assert.False (host.menu.SoundOn.activeSelf);
		Assert.True (host.menu.SoundOff.activeSelf);
		host = new Host ();
		Assert.False (host.selection.Sound.activeSelf);
		host.Take ("MusicOn");
		Assert.Equal (1, PlayerPrefs.GetInt ("Mp3"));
		Assert.True (host.menu.SoundOn.activeSelf);
		Assert.False (host.menu.SoundOff.activeSelf);
	}

	[Fact]
	public void PlaySetsTheModeAndLoadsLevelOne () {
		Host host = new Host ();
		host.Take ("PlayInsane");
		Assert.Equal (1, PlayerPrefs.GetInt ("Mode"));
		Assert.Equal (1, Application.loadedLevel);
		// Reset so that the next assertion proves PlayNormal loaded level 1 itself.
		Application.loadedLevel = -1;
		host.Take ("PlayNormal");
		Assert.Equal (0, PlayerPrefs.GetInt ("Mode"));
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void ShowroomLoadsLevelTwo () {
		Host host = new Host ();
		host.Take ("CarSelectScne");
		Assert.Equal (2, Application.loadedLevel);
		Application.loadedLevel = -1;
		host.Take ("cart");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void BrowsingShowsOneCarAndWrapsBothWays () {
		Host host = new Host ();
		host.Take ("Left");
		Assert.Equal (9, PlayerPrefs.GetInt ("SetCount"));
		Assert.Equal (new[] { host.cars[9] }, Array.FindAll (host.cars, car => car.activeSelf));
		host.Take ("Rite");
		Assert.Equal (0, PlayerPrefs.GetInt ("SetCount"));
		host.Take ("Rite");
		Assert.Equal (1, PlayerPrefs.GetInt ("SetCount"));
		Assert.Equal (new[] { host.cars[1] }, Array.FindAll (host.cars, car => car.activeSelf));
	}

	[Fact]
	public void LabelIsGoDriveForCarZeroAndOwnedCarsAndBuyForLockedOnes () {
		Host host = new Host ();
		Assert.Equal ("GoDrive", Label (host));
		Assert.True (host.unlock.SelectBtn.activeSelf);
		host.Take ("Rite");
		Assert.Equal ("Buy", Label (host));
		Assert.False (host.unlock.SelectBtn.activeSelf);
		PlayerPrefs.SetInt ("Car01", 1);
		// Only a frame and no input: the label is expected to follow the outside change to Car01
		// on the next Update.
		host.Frame ();
		Assert.Equal ("GoDrive", Label (host));
		Assert.True (host.unlock.SelectBtn.activeSelf);
	}

	[Fact]
	public void GamePlayLoadsOnlyCarZeroOrAnOwnedCar () {
		Host host = ShowCar (2);
		host.Take ("GamePlay");
		// Car 2 is neither car 0 nor owned, so the game prints its warning and loads nothing.
		Assert.Contains ("PurchaseItemFirst", Printed ());
		Assert.Equal (-1, Application.loadedLevel);
		PlayerPrefs.SetInt ("Car02", 1);
		host.Take ("GamePlay");
		Assert.Equal (2, PlayerPrefs.GetInt ("SetCar"));
		// An allowed choice stores the shown car in SetCar and loads level 0.
		Assert.Equal (0, Application.loadedLevel);
		host.Take ("Left");
		host.Take ("Left");
		host.Take ("GamePlay");
		Assert.Equal (0, PlayerPrefs.GetInt ("SetCar"));
	}

	[Fact]
	public void StoreStartsReady () {
		new Host ();
		Assert.Equal (StoreStatus.Ready, Initializestore.storeStatus);
	}

	[Fact]
	public void BuyingACarIsCancelledUnpaidAndUnlocksItPaid () {
		Host host = ShowCar (3);
		host.Take ("purchesButton");
		Assert.Contains ("purchase of car_unlock_3 cancelled", Printed ());
		Assert.Equal (StoreStatus.Ready, Initializestore.storeStatus);
		Assert.Equal (0, PlayerPrefs.GetInt ("Car03"));
		Assert.Equal ("Buy", Label (host));

		// While marketPays is off, the purchase ends in a cancel and the store returns to Ready.
		// Switched on, the same button buys car 3 and flips the label.
		StoreInventory.marketPays = true;
		host.Take ("purchesButton");
		Assert.Equal (1, PlayerPrefs.GetInt ("Car03"));
		Assert.Equal ("GoDrive", Label (host));
		Assert.Equal (StoreStatus.Ready, Initializestore.storeStatus);
		host.Take ("GamePlay");
		Assert.Equal (3, PlayerPrefs.GetInt ("SetCar"));
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void NoPurchaseStartsWhileBusyOrForCarZeroOrAnOwnedCar () {
		Host host = new Host ();
		host.Take ("purchesButton");
		PlayerPrefs.SetInt ("Car01", 1);
		host.Take ("Rite");
		host.Take ("purchesButton");
		// Car 0 and the owned car 1 never reach the market, so no market text is printed.
		Assert.DoesNotContain ("Market", Printed ());

		host.Take ("Rite");
		StoreInventory.marketPays = true;
		// A Busy store must turn the purchase away even though the market would pay. It is set
		// back to Ready afterwards because storeStatus is static and outlives the test.
		Initializestore.storeStatus = StoreStatus.Busy;
		host.Take ("purchesButton");
		Assert.Equal (0, PlayerPrefs.GetInt ("Car02"));
		Assert.Equal (StoreStatus.Busy, Initializestore.storeStatus);
		Initializestore.storeStatus = StoreStatus.Ready;
	}

	[Fact]
	public void RemovingAdsIsCancelledUnpaidAndStopsAdsPaid () {
		Host host = new Host ();
		host.Take ("RemoveAds");
		Assert.Contains ("purchase of remove_ads cancelled", Printed ());
		Assert.Equal (0, PlayerPrefs.GetInt ("ads"));
		Assert.Equal (StoreStatus.Ready, Initializestore.storeStatus);

		StoreInventory.marketPays = true;
		host.Take ("RemoveAds");
		Assert.Equal (1, PlayerPrefs.GetInt ("ads"));
		Printed ();
		// A fresh Host after ads = 1 is expected neither to load nor to show any ad.
		host = new Host ();
		host.Take ("ShowInterstitial");
		string printed = Printed ();
		Assert.DoesNotContain ("Loaded", printed);
		Assert.DoesNotContain ("Ad shown", printed);
	}

	[Fact]
	public void RestoreGivesBackWhatWasPaidAndEndsReady () {
		Host host = ShowCar (5);
		StoreInventory.marketPays = true;
		host.Take ("purchesButton");
		StoreInventory.marketPays = false;
		// DeleteAll and a new Host stand for a fresh install: the paid car 5 is gone from
		// PlayerPrefs until the restore runs.
		PlayerPrefs.DeleteAll ();
		host = new Host ();
		Assert.Equal (0, PlayerPrefs.GetInt ("Car05"));

		StoreStatus started = StoreStatus.NotReady;
		// Records storeStatus at the moment the restore-started event fires, to check that it is
		// Busy during the restore and Ready after it.
		Action seeStarted = () => started = Initializestore.storeStatus;
		StoreEvents.OnRestoreTransactionsStarted += seeStarted;
		host.Take ("restorePurchase");
		StoreEvents.OnRestoreTransactionsStarted -= seeStarted;
		Assert.Equal (StoreStatus.Busy, started);
		Assert.Equal (1, PlayerPrefs.GetInt ("Car05"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Car06"));
		Assert.Equal (StoreStatus.Ready, Initializestore.storeStatus);
	}

	[Fact]
	public void StoreErrorsBringTheStoreBackToReady () {
		new Host ();
		// Each of the three error events must bring a Busy store back to Ready on its own, so Busy
		// is forced again before each one.
		Initializestore.storeStatus = StoreStatus.Busy;
		StoreEvents.OnMarketPurchaseCancelled (Storeitems.Pack1);
		Assert.Equal (StoreStatus.Ready, Initializestore.storeStatus);
		Initializestore.storeStatus = StoreStatus.Busy;
		StoreEvents.OnMarketPurchaseDeferred (Storeitems.Pack1, "pending");
		Assert.Equal (StoreStatus.Ready, Initializestore.storeStatus);
		Initializestore.storeStatus = StoreStatus.Busy;
		StoreEvents.OnUnexpectedStoreError (1);
		Assert.Equal (StoreStatus.Ready, Initializestore.storeStatus);
	}

	[Fact]
	public void AdsShowOnlyWhileAdsIsZero () {
		Host host = new Host ();
		string printed = Printed ();
		Assert.Contains ("Ad shown: banner menu-banner (SmartBanner, Bottom)", printed);
		Assert.Contains ("HandleInterstitialLoaded.", printed);
		host.Take ("ShowInterstitial");
		host.Take ("ShowInterstitial");
		// Destroy sends OnDestroy to the ads object's scripts once; the counts below expect every
		// loaded ad to be released then.
		UnityEngine.Object.Destroy (host.ads.gameObject);
		printed += Printed ();
		// an interstitial shows once, so the next one is requested; each ad loaded is released with the script's object
		Assert.Equal (3, printed.Split ("Ad shown: interstitial menu-interstitial").Length);
		// Split yields one more piece than there are matches, so equal piece counts mean equal
		// match counts. The 3 above means two shown interstitials.
		Assert.Equal (printed.Split ("HandleOnAdLoaded").Length, printed.Split ("Ad destroyed: menu-banner").Length);
		Assert.Equal (printed.Split ("HandleInterstitialLoaded").Length, printed.Split ("Ad destroyed: menu-interstitial").Length);

		host.Take ("DUmmyAdsOFF");
		Assert.Equal (1, PlayerPrefs.GetInt ("ads"));
		host = new Host ();
		host.Take ("ShowInterstitial");
		printed = Printed ();
		Assert.DoesNotContain ("Loaded", printed);
		Assert.DoesNotContain ("Ad shown", printed);
		host.Take ("DumyadoNN");
		Assert.Equal (0, PlayerPrefs.GetInt ("ads"));
	}

	[Fact]
	public void WheelsAndTurntableTurnEachFrame () {
		Host host = new Host ();
		float y = host.turntable.wheelObj.transform.eulerAngles.y;
		float[] x = Array.ConvertAll (host.carMove.wheelObjs, wheel => wheel.eulerAngles.x);
		host.Frame ();
		// With deltaTime 1/64, one frame is expected to turn the turntable by 20 * 1/64 * 2 =
		// 0.625 degrees about y and each wheel by 100 * 1/64 * 2 = 3.125 degrees about x. Both
		// values are exact in floats.
		Assert.Equal (y + 20 * Time.deltaTime * 2, host.turntable.wheelObj.transform.eulerAngles.y);
		for (int w = 0; w < 4; w++) {
			Assert.Equal (x[w] + 100 * Time.deltaTime * 2, host.carMove.wheelObjs[w].eulerAngles.x);
			Assert.Equal (0, host.carMove.wheelObjs[w].eulerAngles.y);
		}
	}

	[Fact]
	public void LapCountsAPlayerOnceASecond () {
		Host host = new Host ();
		host.Take ("Lap");
		Assert.Equal (1, PlayerPrefs.GetInt ("Tuerns"));
		host.Take ("Lap");
		// This Lap comes one frame after the first, so it is expected not to count.
		Assert.Equal (1, PlayerPrefs.GetInt ("Tuerns"));
		// Wait runs 64 frames (0 to 1 in steps of 1/64) and Take adds one more, so more than a
		// second of game time passes before the next trigger.
		host.Take ("Wait");
		// A collider on an untagged object: only the Player-tagged one is expected to count.
		GameObject ball = new GameObject ();
		host.checkpoint.gameObject.SendMessage ("OnTriggerEnter", ball.AddComponent<Collider> ());
		Assert.Equal (1, PlayerPrefs.GetInt ("Tuerns"));
		host.Take ("Lap");
		Assert.Equal (2, PlayerPrefs.GetInt ("Tuerns"));
	}

	[Fact]
	public void BackKeyQuits () {
		Host host = new Host ();
		// A frame with no key down must not quit.
		host.Frame ();
		Assert.False (Application.quitting);
		// Escape stays down only for the frame that Take runs, and that frame's Update is expected
		// to quit.
		host.Take ("Escape");
		Assert.True (Application.quitting);
	}
}
