using UnityEngine;

/// <summary>
/// Menu scene; InitTween names the panel the menu opens with, e.g. "Store".
/// </summary>
public class MenuHandler : MonoBehaviour {

	public static string InitTween;
}
