using UnityEngine;

public class REMOVE_ADS : MonoBehaviour
{
    public GameObject ADS;
    // Start is called before the first frame update
    void Awake()
    {
        // Runs in Awake so ads are set before any Start. Only a stored 1 hides them; a missing key
        // shows them.
        if (PlayerPrefs.GetInt("REMOVE") == 1)
        {
            ADS.SetActive(false);
        }
        
        else
        {
            ADS.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
