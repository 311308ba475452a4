/*
 * Holds the game's shared static score, resets it to 0 in Awake, and shows it as "score:N" every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public static int score = 0;
    public GameObject ganaste;
    int previousScore;
    

    Text text;

    void Awake()
    {
        score = 0;
        text = GetComponent<Text>();
    }

    void Start()
    {
        

    }

    void Update()
    {
        text.text = "score:" + score;

    }
}
