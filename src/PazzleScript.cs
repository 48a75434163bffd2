using UnityEngine;

public class PazzleScript : MonoBehaviour
{
    public static int QuizStage;
    public static bool nWordFlag;
}
