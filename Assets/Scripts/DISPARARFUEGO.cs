using UnityEngine;

/// <summary>
/// Fire shots left; activarburbuja adds them and shows the fire button while there is one.
/// </summary>
public class DISPARARFUEGO : MonoBehaviour {
	public static int DisparosFuego;
}
