using UnityEngine;
using UnityEngine.UI;

public class NUEMERO_dE_COINS : MonoBehaviour
{

    private Text text;
   

    // Use this for initialization
    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // A missing key reads as 0. "00" only pads: 5 shows "05", 1500 shows "1500".
        text.text = PlayerPrefs.GetInt("COINS").ToString("00");

    }
}
