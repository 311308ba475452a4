using UnityEngine;
using UnityEngine.UI;

public class TIPODEAPLICACION_JUEGO : MonoBehaviour
{
    public static bool gratis;
    public bool AplicacionGratis = true;
    public Button BUTTONSHOP;

    public GameObject item1;
    public GameObject item2;
    public GameObject item3;
    public GameObject item4;
    public GameObject item5;
    public GameObject item6;
    public GameObject item7;
    public GameObject item8;

    // Start is called before the first frame update
    void Awake()
    {
        // Set in Awake so other scripts' Start sees the right mode.
        gratis = AplicacionGratis;
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copied every frame so Inspector changes apply during play. With several instances, the
        // last one to update wins.
        gratis = AplicacionGratis;
    }
}
