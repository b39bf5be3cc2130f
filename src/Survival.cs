using UnityEngine;

/// <summary>
/// Static flags that the main menu sets to tell which stage to start.
/// </summary>
public class Survival : MonoBehaviour {
	public static bool SurvivalStart1;
	public static bool SurvivalStart;
	public static bool ArcadeStart;
	public static bool RescueStart;
}
