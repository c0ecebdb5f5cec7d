/*
 * Turns a GUI texture's design size into two divisors of Screen.width. Callers must call
 * buttoncalculations and then read ydashval (width) and zval (height) before the next call
 * overwrites these shared statics.
 */
using UnityEngine;

class Guitexscale : MonoBehaviour
{
 static float xval;
 static float xdashval;
 public static float ydashval;
 public static float zval;
 
static void xfun(float buttonwidth,float buttonheight)
	{
		  xval = buttonwidth/buttonheight;
	}
static void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		  xdashval = (buttonwidth*minscreen)/pageres;
	}
static void ydashfun(float minscreen,float xdashval)
	{
		   ydashval = (minscreen/xdashval);
	}
static void zfun()
	{
		   zval = xval* ydashval;
	}
/// <summary>
/// Steps run in order because each one reads the previous result. Example: a 200x100 button with
/// 1280 and 720 gives xval 2, xdashval 112.5, ydashval 6.4 and zval 12.8.
/// </summary>
static public void buttoncalculations(float buttonwidth,float buttonheight, float pageres,float minscreen)
	{
	      xfun(buttonwidth,buttonheight);
		  xdashfun(buttonwidth,pageres,minscreen);
		  ydashfun(minscreen,xdashval);
		  zfun();
	}
}
