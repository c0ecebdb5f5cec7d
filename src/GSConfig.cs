/*
 * Sets up Google Play Games sign-in and unlocks level-based achievements. When LoadXML.ForMobile
 * is true, Start initialises PlayGameServices and subscribes to
 * GPGManager.authenticationSucceededEvent, and OnDisable removes that handler under the same
 * check. The handler only raises the static isSignG flag. checkAchievments is static, so other
 * screens can call it without an instance; it compares the saved LevelsUnlocked count against ten
 * thresholds.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {
	
	
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; within this class it is only ever set to
	/// true, by the sign-in handler.
	/// </summary>
	public  static  bool isSignG;
	
	
	public static string LB_1 = "YOUR_LEADERBOARD_ID";
	
	/// <summary>
	/// ACH_n is requested by checkAchievments once the saved LevelsUnlocked count reaches n.
	/// </summary>
	public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1"; // 1
	public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2"; // 2
	public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3"; // 3
	public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4"; // 4
	public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5"; // 5
	public static string ACH_6 = "YOUR_ACHIEVEMENT_ID_6"; // 6
	public static string ACH_7 = "YOUR_ACHIEVEMENT_ID_7"; // 7
	public static string ACH_8 = "YOUR_ACHIEVEMENT_ID_8"; // 8
	public static string ACH_9 = "YOUR_ACHIEVEMENT_ID_9"; // 9
	public static string ACH_10 = "YOUR_ACHIEVEMENT_ID_10"; //10
	
	
	// Use this for initialization
	void Start () {
		if(LoadXML.ForMobile)
			{

			PlayGameServices.init("YOUR_PLAY_GAMES_APP_ID", true, true, true);
		
		// Pairs with the removal in OnDisable, which sits behind the same ForMobile check, so the
		// handler is only removed where it was added.
		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		
		}
    }
	
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnDisable() 
	{
		if(LoadXML.ForMobile)
		{
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		}
	}

	private void authenticationSucceededEvent( string param )
	{
		isSignG = true;
	}
	

	
	// achivement section start
	public static void checkAchievments()
	{
		if(LoadXML.ForMobile)
		{
		// The checks are independent rather than else-if, so every threshold at or below the count
		// fires on each call. With LevelsUnlocked at 3, ACH_1 to ACH_3 are requested again each
		// time. A missing key reads as 0, so nothing unlocks on a fresh install.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=1)
			PlayGameServices.unlockAchievement(ACH_1,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=2)
			PlayGameServices.unlockAchievement(ACH_2,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=3)
			PlayGameServices.unlockAchievement(ACH_3,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=4)
			PlayGameServices.unlockAchievement(ACH_4,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=5)
			PlayGameServices.unlockAchievement(ACH_5,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=6)
			PlayGameServices.unlockAchievement(ACH_6,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=7)
			PlayGameServices.unlockAchievement(ACH_7,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=8)
			PlayGameServices.unlockAchievement(ACH_8,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=9)
			PlayGameServices.unlockAchievement(ACH_9,true);

		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >=10)
			PlayGameServices.unlockAchievement(ACH_10,true);
		}

	}

}
