/*
 * Keeps both scores in static counters that other scripts increment. It zeroes them when this
 * object wakes and writes them to the two text fields every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public static int Player1Score;
    public static int enemyScore;

    public Font font;
    public Text s1;
    public Text s2;

    public bool P1Score = false;
    public bool CPUScore = false;

    void Awake()
    {
        Player1Score = 0;
        enemyScore = 0;
    }

    void Update()
    {
        s1.text = Player1Score.ToString();
        s2.text = enemyScore.ToString();
    }
}
