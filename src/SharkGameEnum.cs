/// <summary>
/// PlayerPrefs keys shared by the shark, store and purchase scripts.
/// </summary>
public class SharkGameEnum {

	/// <summary>
	/// Owned flags for sharks 2 to 5; shark1 is always free.
	/// </summary>
	public static readonly string[] _sharkBought = { "Shark2Bought", "Shark3Bought", "Shark4Bought", "Shark5Bought" };
	// The same coins that SelectMe spends, so both screens show one balance.
	public const string _inGameCash = "TotalScore";
	public const string _islandUnlocked = "IslandUnlocked";
}
