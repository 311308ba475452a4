using UnityEngine;
using UnityEngine.UI;

public class contador_regresivo_resureccion : MonoBehaviour
{
   
    /// <summary>
    /// Static so RESURRECION can reset it. Start also resets it when this object first starts.
    /// </summary>
    public static float tiempoesperatexto = 10f;
    public static bool confirmacioncontadortexto_Scrip;
    private Text text;
    bool a;
    bool b;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        tiempoesperatexto = 10f;
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.activeInHierarchy)
        {
            tiempoesperatexto -= Time.deltaTime;
            // There is no lower limit, so it goes negative. The format rounds: 9.6 shows "10".
            text.text = tiempoesperatexto.ToString("00");
            
        }
      
    }
}
