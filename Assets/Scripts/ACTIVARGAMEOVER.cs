using UnityEngine;

public class ACTIVARGAMEOVER : MonoBehaviour
{
    /// <summary>
    /// Hidden at start, so the game-over screen only appears when activarburbuja turns it on.
    /// </summary>
    public GameObject activargameover;
    // Use this for initialization
    void Start ()
    {
        activargameover.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
