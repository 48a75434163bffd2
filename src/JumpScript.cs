/*
 * Plays one jump of the dog at a random x between -1 and 1, with the outcome chosen by the static
 * lowJump flag, which Start resets to true. A low jump shows dogNaki and then the game-over panel.
 * A high jump shows dogJumpOk and then the clear panel, advances the stage and saves progress.
 * Both coroutines of a path start together, so their delays count from the same call.
 */
using UnityEngine;
using System.Collections;

public class JumpScript : MonoBehaviour {

    public GameObject dog;
    public static bool lowJump;
    public GameObject dogNaki;
    public GameObject ImageOverBase;
    public GameObject dogJumpOk;
    public GameObject ImageClearBase;
    public UnityEngine.UI.Text stageOverText;
    public UnityEngine.UI.Text stageText;

    private int clearNo;

    // Use this for initialization
    void Start () {

        lowJump = true;

        clearNo = PlayerPrefs.GetInt ("ClearNo", 1);
    }

    // Update is called once per frame
    void Update () {
    }

    public void JumpDog() {

        float x = Random.Range(-1.0f,1.0f);

        if (lowJump) {

            dog.transform.position = new Vector3(x, 1.0f, 0);
            StartCoroutine ("JumpCoroutin1");
            StartCoroutine ("JumpCoroutin2");

        } else {

            dog.transform.position = new Vector3(x, 3.0f, 0);
            StartCoroutine ("JumpCoroutin3");
            StartCoroutine ("JumpCoroutin4");
        }

    }

    IEnumerator JumpCoroutin1() {

        yield return new WaitForSeconds (0.2f);

        dogNaki.SetActive (true);
        dogNaki.transform.position = dog.transform.position;
        dog.SetActive (false);

    }

    IEnumerator JumpCoroutin2() {

        yield return new WaitForSeconds (2f);

        ImageOverBase.SetActive (true);
        stageOverText.text = "stage" + SubButtonController.stageNo.ToString();

    }

    IEnumerator JumpCoroutin3() {

        yield return new WaitForSeconds (0.5f);

        dogJumpOk.SetActive (true);
        dogJumpOk.transform.position = dog.transform.position;
        dog.SetActive (false);

    }

    IEnumerator JumpCoroutin4() {

        yield return new WaitForSeconds (2.5f);

        ImageClearBase.SetActive (true);
        stageText.text = "stage" + SubButtonController.stageNo.ToString();

        // The clear text is set before this increment, so it names the stage just cleared. With
        // stageNo 3 and a saved ClearNo of 3, the text reads "stage3", stageNo becomes 4 and
        // ClearNo is saved as 4.
        SubButtonController.stageNo = SubButtonController.stageNo + 1;

        if (SubButtonController.stageNo > clearNo) {

            clearNo = SubButtonController.stageNo;
            PlayerPrefs.SetInt("ClearNo", clearNo);
        }
    }
}
