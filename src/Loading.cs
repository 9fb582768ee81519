using UnityEngine;

/// <summary>
/// Loading scene; LevelToGo names the scene it leads to.
/// </summary>
public class Loading : MonoBehaviour {

	public static string LevelToGo;
}
