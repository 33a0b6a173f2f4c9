/// <summary>
/// A static flag, false until a script sets it, shared by every scene.
/// </summary>
public class Variables {
	public static bool neverRateUs;
}
