/*
 * Exercises the game scripts over the stubs, where all shared state is static, so the constructor
 * wipes PlayerPrefs, owned SKUs, all four billing events, the level name and both selection
 * singletons before each test. Store tests send Start, then raise billing events by hand and check
 * unlock keys and lock images.
 */
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

public class JobTests
{
	const string Sku = "com.indian.train.simulator.game.free.";

	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		GoogleIAB.ownedSkus.Clear();
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.purchaseFailedEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
		GoogleIABManager.queryInventoryFailedEvent = null;
		Application.loadedLevelName = "";
		LevelSelectionHandler.Instance = null;
		// The field is private, so reflection clears it.
		typeof(TrainSelectionHandler).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
	}

	static void StartStore()
	{
		GameObject store = new GameObject();
		store.AddComponent<AndroidInApps>();
		store.SendMessage("Start");
	}

	[Fact]
	public void StartRestoresOnlyOwnedPurchases()
	{
		// Nothing owned, so both keys stay unset and GetInt gives 0; once unlockall is owned, a
		// second start must store 35 levels and 10 trains.
		StartStore();
		Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
		Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));

		GoogleIAB.ownedSkus.Add(Sku + "unlockall");
		StartStore();
		Assert.Equal(GlobalVariables.iTotalLevels, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
		Assert.Equal(GlobalVariables.iTotalTrainsAvalaiable, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
	}

	[Fact]
	public void PurchaseSucceededUnlocksWhatWasBought()
	{
		// Invoking the event directly works only because Start subscribed a handler; the
		// constructor left it null.
		StartStore();
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = Sku + "noads" });
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));

		// With this level name set, the unlocklevels purchase is expected to hide the current
		// level handler's lock images.
		Application.loadedLevelName = "LevelSelection";
		GameObject[] levelLocks = new GameObject().AddComponent<LevelSelectionHandler>().lockImages = new[] { new GameObject(), new GameObject() };
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = Sku + "unlocklevels" });
		Assert.Equal(GlobalVariables.iTotalLevels, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
		Assert.All(levelLocks, image => Assert.False(image.activeSelf));
		Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));

		GameObject[] trainLocks = new GameObject().AddComponent<TrainSelectionHandler>().lockImages = new[] { new GameObject(), new GameObject() };
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = Sku + "unlocktrains" });
		Assert.Equal(GlobalVariables.iTotalTrainsAvalaiable, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
		Assert.All(trainLocks, image => Assert.False(image.activeSelf));

		// Keys cleared and first locks shown again, so unlockall alone must write both totals and
		// hide both.
		PlayerPrefs.DeleteAll();
		levelLocks[0].SetActive(true);
		trainLocks[0].SetActive(true);
		GoogleIABManager.purchaseSucceededEvent(new GooglePurchase { productId = Sku + "unlockall" });
		Assert.Equal(GlobalVariables.iTotalLevels, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
		Assert.Equal(GlobalVariables.iTotalTrainsAvalaiable, PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked));
		Assert.False(levelLocks[0].activeSelf);
		Assert.False(trainLocks[0].activeSelf);
	}

	[Fact]
	public void LevelLocksShowPastTheUnlockedCount()
	{
		GameObject[] levelLocks = new GameObject().AddComponent<LevelSelectionHandler>().lockImages = new[] { new GameObject(), new GameObject() };
		// No key stored, so the count defaults to 1: index 0 gives 0 >= 1, false, hidden; index 1
		// gives 1 >= 1, shown.
		LevelSelectionHandler.Instance.SetLockForImages();
		Assert.False(levelLocks[0].activeSelf);
		Assert.True(levelLocks[1].activeSelf);
	}

	[Fact]
	public void PurchaseFailedQueriesInventoryAgain()
	{
		StartStore();
		// Added after Start, so only a fresh inventory query, expected on failure, can restore the
		// levels.
		GoogleIAB.ownedSkus.Add(Sku + "unlocklevels");
		GoogleIABManager.purchaseFailedEvent("cancelled", 1);
		Assert.Equal(GlobalVariables.iTotalLevels, PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels));
	}

	[Fact]
	public void SpinnerShowsAndHidesTheWheel()
	{
		// iTween.tweens is never cleared, so a new wheel object, compared by reference, keeps this
		// test's entries apart.
		AsyncLevelLoadingAnim spinner = new GameObject().AddComponent<AsyncLevelLoadingAnim>();
		spinner.wheel = new GameObject();
		spinner.wheel.SetActive(false);
		spinner.showme();
		Assert.True(spinner.wheel.activeSelf);
		// Keys within each tween are ordinal-sorted; the list is compared in call order: one
		// rotation, then fades to 0 and 1.
		Assert.Equal(new[] { "RotateBy easetype=linear looptype=none time=5 z=7", "FadeTo alpha=0 time=0", "FadeTo alpha=1 time=1" }, iTween.tweens[spinner.wheel]);
		spinner.hideme();
		Assert.False(spinner.wheel.activeSelf);
	}

	[Fact]
	public void GSConfigStartStoresThenLoadsCollectedCounts()
	{
		// With nothing stored, Start is expected to write the 18 zeros out; with {3, 1} stored, to
		// read them back.
		GSConfig.objCollectList = new int[18];
		new GameObject().AddComponent<GSConfig>().gameObject.SendMessage("Start");
		Assert.Equal(new int[18], PlayerPrefsX.GetIntArray("objCollectedCount"));

		PlayerPrefsX.SetIntArray("objCollectedCount", new[] { 3, 1 });
		new GameObject().AddComponent<GSConfig>().gameObject.SendMessage("Start");
		Assert.Equal(new[] { 3, 1 }, GSConfig.objCollectList);

		// No asserts follow: these pass as long as none throws.
		PlayerPrefs.SetInt(GlobalVariables.sTotalUnlockedLevels, 2);
		GSConfig.CheckAchievments();
		GSConfig.checkResqueAndBlockersAchievements();
		GSConfig.ShowSavedGames();
		GSConfig.SaveMyDataSavedGames();
	}

	[Fact]
	public void SignInMessagesSetIsSignG()
	{
		GameObject services = new GameObject();
		services.AddComponent<GSConfig>();
		services.SendMessage("authenticationSucceededEvent", "");
		Assert.True(GSConfig.isSignG);
		services.SendMessage("HandleAuthenticationFailedEvent", "error");
		Assert.False(GSConfig.isSignG);
	}
}
