/*
 * Exposes one public method that switches a passed object on; Start and Update are empty.
 */
using UnityEngine;

public class ActiveScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PushActiveObject(GameObject ActiveObject){
        ActiveObject.SetActive(true);
    }
}
