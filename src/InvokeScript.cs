using UnityEngine;

public class InvokeScript : MonoBehaviour {

    public GameObject ActiveObject;
    public float ActiveSecond;

    // Use this for initialization
    void Start () {

        Invoke ("ActiveObjectScript", ActiveSecond);
    }
	
    // Update is called once per frame
    void Update () {
	
    }

    void ActiveObjectScript() {

        ActiveObject.SetActive(true);
    }
}
