/// <summary>
/// Choices carried from one scene to the next.
/// </summary>
public class StaticVariables {

	public static int _levelSelected;
	public static string _loadScene;
	public static int _sharkSelected;
	// Nothing picks a theme yet; SelectShark only moves on for theme 1 or 2.
	public static int kk_theme = 1;
}
