/*
 * Counts regresion down in real seconds and shows it rounded to a whole number, then "Ready" once
 * it falls below 1. For example, 1.4 shows 1 and 0.9 shows Ready.
 */
using UnityEngine;
using UnityEngine.UI;
public class tiempoiniciar : MonoBehaviour {

    public float regresion = 5f;
    Text text;
    void Awake()
    {
        text = GetComponent<Text>();
    }


    void Update()
    {
        regresion -=1 * Time.deltaTime;
        text.text = regresion.ToString("0");

        if (regresion < 1)
        {
            text.text = "Ready";
        }


    }
}
