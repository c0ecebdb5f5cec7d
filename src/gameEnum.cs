/// <summary>
/// The PlayerPrefs key names.
/// </summary>
public class gameEnum {
	public static string LevelsUnlocked = "LevelsUnlocked";
	public static string Collectedcoins = "Collectedcoins";
	public static string NoAds = "NoAds";
}
