/*
 * Turns on food only after all four menu flags have been set by their Changed methods, in any
 * order. The flags only ever go to true and are cleared just in Start.
 */
using UnityEngine;

public class MenuActiveScript : MonoBehaviour {

    private bool menu1Flag;
    private bool menu2Flag;
    private bool menu3Flag;
    private bool menu4Flag;

    public GameObject food;

    // Use this for initialization
    void Start () {

        menu1Flag = false;
        menu2Flag = false;
        menu3Flag = false;
        menu4Flag = false;
    }

    // Update is called once per frame
    void Update () {
    }

    public void ChangedMenu1Flag() {
        menu1Flag = true;
    }

    public void ChangedMenu2Flag() {
        menu2Flag = true;
    }

    public void ChangedMenu3Flag() {
        menu3Flag = true;
    }

    public void ChangedMenu4Flag() {
        menu4Flag = true;
    }

    public void PushMenuFoodActive() {

        // A press before the fourth flag is set does nothing and leaves the flags as they are.
        if (menu1Flag && menu2Flag && menu3Flag && menu4Flag) {

            Debug.Log ("success");

            food.SetActive (true);
        }
    }
}
