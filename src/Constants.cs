public class Constants {
	public static int[] PLAYER_PRICES = {0, 500, 1000, 1500, 2000};

	/// <summary>
	/// The horse that was picked.
	/// </summary>
	public static int HorseIndex {
		get {
			return UserPrefs.playerID;
		}
	}
}
