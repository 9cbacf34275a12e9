/*
 * Shows the static dodge count, reset to zero at start and redrawn each frame so increments from
 * rock appear.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoringManager : MonoBehaviour
{
    public static int score;
    public Text scoreText;
    void Start()
    {
        score = 0;
        scoreText.text = "Rocks Dodged : " + score;
    }
    void Update()
    {
        scoreText.text = "Rocks Dodged : " + score;
    }
}
