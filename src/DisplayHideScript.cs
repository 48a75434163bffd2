using UnityEngine;

public class DisplayHideScript : MonoBehaviour
{
    public GameObject displayGameObject;
    public GameObject hideGameObject;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void PushDisplayGameObject()
    {
        displayGameObject.SetActive(true);
        Debug.Log("puzzleStage:" + PazzleScript.QuizStage);
    }

    public void PushHideGameObject()
    {
        hideGameObject.SetActive(false);
    }
}
