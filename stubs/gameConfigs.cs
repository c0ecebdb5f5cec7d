// Stand-in for the ad and web-view SDK: the ads, the Facebook post and the more-games page are
// logged, not shown. ForMobile is true: this stands in for the phone build.
using UnityEngine;

public class gameConfigs
{
	public static gameConfigs mee = new gameConfigs();
	public static string APP_ID = "app";

	public static void postOnFacebook() { Debug.Log("Posted on Facebook"); }
	public void runActions(string page, int level) { Debug.Log("Ads for the " + page + " page, level " + level); }
}

public class LoadXML
{
	public static bool ForMobile = true;
	public static string LEVELFAIL_page = "levelfail", LEVELCOMPLETE_page = "levelcomplete";
}

/// <summary>
/// A click on an active GUITexture whose name ends in "moregames" shows the more-games page; the
/// next click closes it.
/// </summary>
public class WebViewTest : MonoBehaviour
{
	public static bool ismoreGamesShowing;

	void Update()
	{
		if (!Input.GetMouseButtonDown(0))
			return;
		if (ismoreGamesShowing)
		{
			ismoreGamesShowing = false;
			Debug.Log("More games page closed");
			return;
		}
		foreach (GameObject o in Engine.objects)
			if (o.activeInHierarchy && o.name.ToLower().EndsWith("moregames") && o.guiTexture != null && o.guiTexture.HitTest(Input.mousePosition))
			{
				ismoreGamesShowing = true;
				Debug.Log("More games page shows");
			}
	}
}
