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
	/// Value Supporting the shadow feature.
	/// </summary>
	public static bool supportShadows;
	/// <summary>
	/// The only once.
	/// </summary>
	public static bool onlyOnce;

}
