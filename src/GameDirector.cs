/*
 * Shows the static clearNum in the ScoreNum text every frame and, when it reaches 20, opens
 * getDialog and deactivates BallGenerator and gameDirector.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameDirector : MonoBehaviour
{
    GameObject scoreNum;
    public static int clearNum;

    public GameObject getDialog;
    public GameObject BallGenerator;
    public GameObject gameDirector;

    void Start()
    {
        this.scoreNum = GameObject.Find("ScoreNum");
        clearNum = 0;
    }

    void Update()
    {
        this.scoreNum.GetComponent<Text>().text = clearNum.ToString();
        // This is an exact equality, so a count that jumps past 20 without landing on it never
        // opens the dialog.
        if (clearNum == 20)
        {
            getDialog.SetActive(true);
            BallGenerator.SetActive(false);
            gameDirector.SetActive(false);
        }
    }
}
