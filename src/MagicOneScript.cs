using UnityEngine;

public class MagicOneScript : MonoBehaviour {

    public GameObject hazureText;

    // Use this for initialization
    void Start () {
        Invoke ("HazureTextActive", 1.0f);
    }

    // Update is called once per frame
    void Update () {
    }

    void HazureTextActive() {
        hazureText.SetActive (true);
    }
}
