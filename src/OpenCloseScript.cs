/*
 * Toggles objectActive on and off with each press, starting with show.
 */
using UnityEngine;
using UnityEngine.UI;

public class OpenCloseScript : MonoBehaviour
{
    public GameObject objectActive;
    /// <summary>
    /// Holds the next action rather than the current visibility: true means the next press shows
    /// the object, whatever its starting state in the scene.
    /// </summary>
    bool ActiveFlag;
    // Start is called before the first frame update
    void Start()
    {
        ActiveFlag = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PushObjectBoolActive()
    {
        if (ActiveFlag)
        {
            objectActive.SetActive(true);
            ActiveFlag = false;
        }
        else
        {
            objectActive.SetActive(false);
            ActiveFlag = true;
        }
    }
}
