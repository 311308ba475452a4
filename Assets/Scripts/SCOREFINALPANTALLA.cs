/*
 * Shows the shared Score.score as "score : N" on this object's Text, refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class SCOREFINALPANTALLA : MonoBehaviour {
    int score1;

    Text text;


    private void Start()
    {
        text = GetComponent<Text>();
    }

    void Update () {
        score1 = Score.score;


      
        text.text = "score : " + score1;

    }
}
