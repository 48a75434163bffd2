using UnityEngine;
using UnityEngine.UI;

public class BoolActiveScript2 : MonoBehaviour
{
    private bool ActiveState;

    // Start is called before the first frame update
    void Start()
    {
        ActiveState = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChangeActiveState(GameObject ActiveObject)
    {
        if (!ActiveState)
        {
            ActiveObject.SetActive(true);
            ActiveState = true;
        }
        else
        {
            ActiveObject.SetActive(false);
            ActiveState = false;
        }
    }
}
