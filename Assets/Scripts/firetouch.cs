using UnityEngine;

/// <summary>
/// Empty component: PAUSAR only holds a reference to it.
/// </summary>
public class firetouch : MonoBehaviour {
}
