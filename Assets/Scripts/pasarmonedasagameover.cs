/*
 * On each physics step, drives a coin counter on this object's Text toward the shared
 * monedas.moneda total. It plays the sound on sonidomoneda's AudioSource when it writes the value.
 */
using UnityEngine;
using UnityEngine.UI;
public class pasarmonedasagameover : MonoBehaviour
{
    public int velocidad = 30;


    public float monedasob;

    public GameObject sonidomoneda;

    bool mon;

    Text text;
    void awake()
    {
       
    }
    void Start()
    {
        mon = false;
        monedasob = 0;

    }

    void FixedUpdate()
    {
        text = GetComponent<Text>();
        AudioSource sonidomonedass = sonidomoneda.GetComponent<AudioSource>();


        // Grows by velocidad units per second. With 30 and a 0.02 s fixed step, that is 0.6 per
        // step.
        monedasob += velocidad * Time.deltaTime;
        float xb = Mathf.Abs(monedasob);
       

            // Once the absolute running value is at or below the total, it snaps to the total,
            // plays the sound and writes it with two-digit padding, so 7 shows as 07.
            if (xb <= monedas.moneda)
            {
            
                sonidomonedass.Play();
                monedasob = monedas.moneda;
                text.text = string.Empty + monedasob.ToString("00");

            }
      

        // Clamps so the running count never exceeds the total.
        if (monedasob >= monedas.moneda)
        {
            monedasob = monedas.moneda;
        }

        else if (monedasob == monedas.moneda)
        {
            sonidomonedass.Stop();

        }



    }
}
