using UnityEngine;

public class QUITARVIDAENEMIGOPORENERGIAS : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D collision)
    {

        if (collision.gameObject.tag == "Enemigo")
        {
            // These are static values, so a hit lowers one shared total, not the health of the
            // object touched.
            HEALTHENEMY.vida -= 3500f;

        }
        if (collision.gameObject.tag == "Enemigofinal")
        {
            VIDAMOSTROFINAL.VidaMostroFinal -= 5500;

        }

    }
}
