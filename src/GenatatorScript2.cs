/*
 * Slides brushSlide vertically each frame at dx units per second, pinned at x 0 and z 0. It moves
 * down while NejiScript.NejiOpenFlag is false and y is above -2.0, and moves up while the flag is
 * true and y is below -0.4.
 */
using UnityEngine;

public class GenatatorScript2 : MonoBehaviour {

    public float dx;
    public GameObject brushSlide;
    public GameObject bigKeyUnit;
    public GameObject bigKeyUnit2;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {

        var pos1 = brushSlide.transform.position;

        if (!NejiScript.NejiOpenFlag) {

            if (pos1.y > -2.0) {

                brushSlide.transform.position = new Vector3 (0.0f, pos1.y - (dx * Time.deltaTime), 0);
            }
        }else{
            if (pos1.y < -0.4) {

                // The activeSelf checks keep this from firing again, because bigKeyUnit stays on
                // until BigKeyActiveDelay swaps to bigKeyUnit2 two seconds later.
                if (GameManager.bigKeyFlag && !bigKeyUnit.activeSelf && !bigKeyUnit2.activeSelf) {
                    bigKeyUnit.SetActive(true);
                    Invoke("BigKeyActiveDelay", 2.0f);
                    brushSlide.transform.position = new Vector3 (0.0f, pos1.y + (dx * Time.deltaTime), 0);
                } else {
                    brushSlide.transform.position = new Vector3 (0.0f, pos1.y + (dx * Time.deltaTime), 0);
                }

            }
        }
    }

    void BigKeyActiveDelay() {
        bigKeyUnit.SetActive(false);
        bigKeyUnit2.SetActive(true);
    }
}
