/*
 * Holds a shared static coin count, reset to 0 in Start, and shows it as "x" plus the count on
 * this object's Text each frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class monedas : MonoBehaviour {
    


    public static int moneda = 0;

    Text text;
    

    void Awake()
    {
        text = GetComponent<Text>();
    }

    void Start()
    {
       
   

        moneda = 0;
    }



    void Update()
    {
        text.text = "x" + moneda;

    
    }


}
