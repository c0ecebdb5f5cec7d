/*
 * Declares one shared static flag, isjoystick, and nothing else.
 */
using UnityEngine;

public class home : MonoBehaviour {
	public static bool isjoystick;
}
