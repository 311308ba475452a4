using UnityEngine;

/// <summary>
/// Flags that the resurrection and death scripts set while the pause or game-over menus show.
/// </summary>
public class PAUSAOGAMEOVER : MonoBehaviour {
	public static bool detene;
	public static bool con1;
}
