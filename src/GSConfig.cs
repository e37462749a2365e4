/*
 * Holds static leaderboard and achievement identifiers, achievement threshold tables and the
 * isSignG sign-in flag. On Start it loads the objCollectedCount int array through PlayerPrefsX, or
 * stores the default array when none is saved. CheckAchievments compares unlocked levels, stars,
 * XP and trains against fixed thresholds. SaveMyDataSavedGames packs progress into an
 * underscore-separated string and encodes it as UTF-8 bytes.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour
{
	private static GSConfig obj;

	
	public static  string LeaderBoardID = "YOUR_LEADERBOARD_ID";
	
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6";
	public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7";
	public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8";
	public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9";
	public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10";
	public static string ACH_11 = "YOUR_ACHIEVEMENT_ID_11";
	public static string ACH_12 = "YOUR_ACHIEVEMENT_ID_12";
	public static string ACH_13 = "YOUR_ACHIEVEMENT_ID_13";
	public static string ACH_14 = "YOUR_ACHIEVEMENT_ID_14";
	public static string ACH_15 = "YOUR_ACHIEVEMENT_ID_15";

	
	public  static string[]  Ach_all = {};

	public  static bool isSignG = false;
	/// <summary>
	/// Starts as 18 zeros. Start replaces it with any stored array, whose length may differ.
	/// </summary>
	public static int[] objCollectList = new int[18];
	
	public static int[] UnlockAchievementLevel = {5,10,20,40,50,75,90,101,125,150};
	public static int[] UnlockAchievementPowerups = {50,75,50,5,75};
	public static int[] UnlockAchievementUseBoosters = {1,3,4,1,4};
	
	
	void Awake()
	{		
		obj = this;
		

		
	}
	void Start()
	{
		Debug.Log ("------- GSCOnfig start::"+ objCollectList.Length);
		
		
		print ("------- GSCOnfig start 11::"+ objCollectList.Length);
		
		// A stored array of length zero counts as no data, so the 18-element default is written in
		// its place.
		if(PlayerPrefsX.GetIntArray("objCollectedCount").Length > 0 )
		{
			Debug.Log ("--GSConfig already have data");
			objCollectList = PlayerPrefsX.GetIntArray("objCollectedCount");
		}
		else
		{
			Debug.Log("--GSConfig don't have data");
			PlayerPrefsX.SetIntArray("objCollectedCount",objCollectList);
		}
		print ("------- GSCOnfig start 22::"+ objCollectList.Length);

	}
	
	void Update()
	{
		
	}
	
	void OnDisable()
	{
		
	}

	/// <summary>
	/// Sets the shared isSignG flag. HandleAuthenticationFailedEvent clears it again.
	/// </summary>
	void authenticationSucceededEvent( string param )
	{

		isSignG = true;
	}
	
	void HandleAuthenticationFailedEvent(string param)
	{
		Debug.Log ("Sign in failed GPG");
		isSignG = false;
	}
	
	/// <summary>
	/// Each check reads PlayerPrefs again. Missing keys read as 0, so on a fresh install no level,
	/// star or train threshold is met. The XP checks read the static GamePlayManager.GAinedXp.
	/// </summary>
	public static void CheckAchievments()
	{
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels)>= 5)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels)>= 15)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels)>= 25)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels)>= 30)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels)>= 35)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels)>= 6)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels)>= 21)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels)>= 31)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained)>= 10)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained)>= 50)
		{
		}
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalStarsGained)>= 80)
		{
		}
		if (GamePlayManager.GAinedXp>= 1000)
		{
		}
		if (GamePlayManager.GAinedXp>= 5000)
		{
		}
		if (GamePlayManager.GAinedXp>= 10000)
		{
		}
		
		if (PlayerPrefs.GetInt(GlobalVariables.sTotalTrainsUnlocked)>= 10)
		{
		}
	}

	
	public static void checkResqueAndBlockersAchievements()
	{
		
	}


	public static void  ShowSavedGames()
	{
	}


	public static void SaveMyDataSavedGames()
	{
		string starCountAccordingtoEach = string.Empty;

		// The loop count reads the unlocked-level key with a default of 0, while the header below
		// reads it with a default of 1.
		for (int i =0; i < PlayerPrefs.GetInt(GlobalVariables.sTotalUnlockedLevels);i++) {

			// Star values are appended as digits with no separator. For example, stars 3, 2 and 0
			// for levels 0 to 2 give "320".
			starCountAccordingtoEach += PlayerPrefs.GetInt (GlobalVariables.sStarsGainedInEachLevel + i.ToString ());
		}

		// Continuing the example: 3 levels, 150 coins and 2 trains with those stars give
		// "3_150_2_320".
		string finalDataString = PlayerPrefs.GetInt (GlobalVariables.sTotalUnlockedLevels, 1) + "_" + PlayerPrefs.GetInt (GlobalVariables.sTotalCoinsAvaliable, 1) 
							+ "_" 
							+ PlayerPrefs.GetInt (GlobalVariables.sTotalTrainsUnlocked, 1) + "_" 
							+ starCountAccordingtoEach;
	
		// The string holds only digits, underscores and possibly minus signs, so each character
		// becomes one byte.
		byte[] savedData = System.Text.Encoding.UTF8.GetBytes (finalDataString);


	}
}
