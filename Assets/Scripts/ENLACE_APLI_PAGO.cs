using UnityEngine;

public class ENLACE_APLI_PAGO : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Meant for a UI event; it opens the fixed store link.
    /// </summary>
    public void ENLACEALADEPAGO()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.zenmelix.premiun");
    }
}
