/*
 * Advances static minute and second counters each frame and shows activarburbuja.sumartiempo in
 * whole seconds. The text is red below 30, yellow from 30 to below 80, and green from 80 up.
 */
using UnityEngine;
using UnityEngine.UI;
public class tiempo : MonoBehaviour {

    


   public static  float fuerza=1;
    Text text;
    public static int minutos;
   
    public static float segundos;
    void Awake()
    {
        text = GetComponent<Text>();
    }

    void Start()
    {
        minutos = 0;
        segundos = 0;
        
    }



	void Update () {
        segundos += 1 * Time.deltaTime;

        // Seconds wrap once past 59, and minutos goes up by one. For example, 59.02 becomes 0 and
        // the leftover fraction is dropped.
        if (segundos > 59)
        {
            segundos = 0;

            minutos++;
        }


        if (activarburbuja.sumartiempo < 30)
        {
            text.color = Color.red;
            
        }
       else if (activarburbuja.sumartiempo >= 30 && activarburbuja.sumartiempo <80)
        {
            text.color = Color.yellow;
        }

       else if (activarburbuja.sumartiempo >= 80)
        {
            text.color = Color.green;
        }

        text.text = activarburbuja.sumartiempo.ToString("0") + " seg";

    }

    
}
