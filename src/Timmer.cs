/*
 * Counts elapsed seconds once the level has started and shows them, zero-padded, on a text label;
 * the whole seconds are published in a static field that the end and game-over screens read.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Timmer : MonoBehaviour {
    [SerializeField]
    private TMP_Text Timer;
    private float TimeScore = 0;
    public static int TimeScoreI = 0;
    
    public AddConstantVelocity AddConstantVelocity;
    // Use this for initialization
    void Start () {
		
		
    }
	
    // Update is called once per frame
    void Update () {

        if (AddConstantVelocity.levelStart)
        {
            TimeScore += Time.deltaTime;
            // Truncates: 12.7 seconds gives 12, shown as "012".
            TimeScoreI = (int)TimeScore;
            string score = "000000";

            if (TimeScoreI < 10)
            {
                score = "00" + TimeScoreI.ToString();
            }
            else if (TimeScoreI < 100)
            {
                score = "0" + TimeScoreI.ToString();
            }
            else
            {
                score = TimeScoreI.ToString();
            }
            Timer.text = score;

        }
    }
}
