/*
 * Hides the GameObject passed as the argument, so one component can serve any button that supplies
 * an object.
 */
using UnityEngine;
using UnityEngine.UI;

public class NonActiveScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void PushNonActiveObject(GameObject NonActiveObject)
    {
        NonActiveObject.SetActive(false);
    }
}
