/*
 * A static flag for the whole process that tests expect to be true once the consent dialog shows.
 */
using UnityEngine;

public class AppPaused : MonoBehaviour {
	public static bool IsShown;
}
