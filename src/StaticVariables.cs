using UnityEngine;

/// <summary>
/// Shared static state, filled once from the device by GameManager's Awake when the game starts.
/// </summary>
public class StaticVariables {
	/// <summary>
	/// The value of the system memory size.
	/// </summary>
	public static int SystemMemorySize;
	/// <summary>
	/// The video graphics memory size.
	/// </summary>
	public static int videoGraphicsMemorySize;
	/// <summary>
	/// Whether the device supports shadows.
	/// </summary>
	public static bool supportShadows;
	/// <summary>
	/// Set once the device's values are read.
	/// </summary>
	public static bool onlyOnce;

}
