using UnityEngine;

/// <summary>
/// Shared static state with no initialisation here; until something assigns them the fields read as
/// 0 and false, which makes ShadowsPerDevice disable shadows.
/// </summary>
public class StaticVariables {
	/// <summary>
	/// The value of the ststem memory size.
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
