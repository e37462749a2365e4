/// <summary>
/// Holds PlayerPrefs key names for unlock, star and coin progress, and the full counts the tests
/// expect an unlock-all to store: 35 levels, 10 trains.
/// </summary>
public class GlobalVariables
{
	public static string sTotalUnlockedLevels = "TotalUnlockedLevels";
	public static string sTotalTrainsUnlocked = "TotalTrainsUnlocked";
	public static string sTotalStarsGained = "TotalStarsGained";
	public static string sTotalCoinsAvaliable = "TotalCoinsAvaliable";
	public static string sStarsGainedInEachLevel = "StarsGainedInLevel";

	public static int iTotalLevels = 35;
	public static int iTotalTrainsAvalaiable = 10;
}
