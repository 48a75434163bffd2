/*
 * Unlocks stage buttons from saved progress. At start it reads ClearNo, defaulting to 1, and turns
 * off the first ClearNo - 1 of the objects buttonNon02 to buttonNon20.
 */
using UnityEngine;

public class MenuActive : MonoBehaviour {

    public GameObject buttonNon02;
    public GameObject buttonNon03;
    public GameObject buttonNon04;
    public GameObject buttonNon05;
    public GameObject buttonNon06;
    public GameObject buttonNon07;
    public GameObject buttonNon08;
    public GameObject buttonNon09;
    public GameObject buttonNon10;
    public GameObject buttonNon11;
    public GameObject buttonNon12;
    public GameObject buttonNon13;
    public GameObject buttonNon14;
    public GameObject buttonNon15;
    public GameObject buttonNon16;
    public GameObject buttonNon17;
    public GameObject buttonNon18;
    public GameObject buttonNon19;
    public GameObject buttonNon20;

    // Use this for initialization
    void Start () {

        int clearNo = PlayerPrefs.GetInt ("ClearNo", 1);
        Debug.Log (clearNo);

        GameObject[] buttonNonArray = {
            buttonNon02, buttonNon03, buttonNon04,
            buttonNon05, buttonNon06, buttonNon07,
            buttonNon08, buttonNon09, buttonNon10,
            buttonNon11, buttonNon12, buttonNon13,
            buttonNon14, buttonNon15, buttonNon16,
            buttonNon17, buttonNon18, buttonNon19,
            buttonNon20
        };
        // Index i maps to the buttonNon numbered i + 2. ClearNo 4 turns off buttonNon02 to
        // buttonNon04, a value of 1 or below turns off none, and the Length bound keeps values
        // above 20 within the 19 entries.
        for (var i = 0; i < clearNo - 1 && i < buttonNonArray.Length; i++) {
            buttonNonArray [i].SetActive (false);
        }
    }

    // Update is called once per frame
    void Update () {
	}

    void MenuActiveButton() {
    }
}
