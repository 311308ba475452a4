using UnityEngine;

/// <summary>
/// Final boss health. Static so the projectiles can take from it; Start resets it because statics
/// keep their values across scene loads. At 0 or below the boss goes and the ending starts.
/// </summary>
public class VIDAMOSTROFINAL : MonoBehaviour {
	public static int VidaMostroFinal;
	public LLAMARENEMIGOFINAL ESCENAFINAL;

	void Start () {
		VidaMostroFinal = 100000;
	}

	void Update () {
		if (VidaMostroFinal <= 0) {
			Destroy (this.gameObject);
			ESCENAFINAL.ESCENAFINALJUEGO ();
		}
	}
}
