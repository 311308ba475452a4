using UnityEngine;
using UnityEngine.UI;

public class CONTADORDERAYOS : MonoBehaviour
{
    private Text text;
    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame, so the label follows the static count with no change events.
        text.text = "x"+activarburbuja.NumRAYOS;
    }
}
