/*
 * Runs a delayed game-over sequence in several variants, each started by one of the public
 * GameOverAction methods. Each variant hides or shows some objects at once, then schedules by
 * name, with Invoke or a coroutine, a later step that turns on the game-over panel and sets its
 * text to "stage" plus the shared SubButtonController.stageNo. The variants with a video also
 * schedule a step that plays seBuruClip and turns on videoObject. The AudioSource is looked up in
 * Update, so the delayed steps use whatever it found on the latest frame.
 */
using UnityEngine;
using System.Collections;

public class GameOverScript : MonoBehaviour {

    public GameObject videoObject;
    public GameObject nonObject;
    public GameObject nonObject2;
    public GameObject activeObject;
    public float coroutineTime1;
    public float coroutineTime2;
    public GameObject imageOverBase;
    public UnityEngine.UI.Text stageText;
    public GameObject messageText;

    private AudioSource seBuruSource;
    public AudioClip seBuruClip;
    public AudioClip gameOverClip;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {

        seBuruSource = gameObject.GetComponent<AudioSource> ();
	}

    public void GameOverAction() {
        // The two timers run independently from this call: with coroutineTime1 = 1 and
        // coroutineTime2 = 3, the video starts at 1 s and the panel at 3 s. A larger
        // coroutineTime1 would show the panel first.
        Invoke ("StartVideo", coroutineTime1);
        Invoke ("StartGameOver", coroutineTime2);
    }

    //一回目
    void StartVideo() {

        nonObject.SetActive(false);

        seBuruSource.PlayOneShot (seBuruClip);
        videoObject.SetActive (true);
    }

    void StartGameOver() {

        seBuruSource.PlayOneShot (gameOverClip);
        imageOverBase.SetActive (true);
        stageText.text = "stage" + SubButtonController.stageNo.ToString();
    }

    //二回目以降
    // video無しGameOver
    public void GameOverAction2() {
        StartCoroutine ("GameOverCoroutin2");
    }

    IEnumerator GameOverCoroutin2() {

        yield return new WaitForSeconds (coroutineTime2);

        imageOverBase.SetActive (true);
        stageText.text = "stage" + SubButtonController.stageNo.ToString();

        messageText.SetActive (false);
    }

    // video有りGameOver
    public void GameOverAction3() {
        nonObject.SetActive(false);
        Invoke ("StartVideo2", coroutineTime1);
        Invoke ("StartGameOver2", coroutineTime2);
    }

    void StartVideo2() {

        nonObject2.SetActive(false);
        seBuruSource.PlayOneShot (seBuruClip);
        videoObject.SetActive (true);
    }

    void StartGameOver2() {

        seBuruSource.PlayOneShot (gameOverClip);
        imageOverBase.SetActive (true);
        stageText.text = "stage" + SubButtonController.stageNo.ToString();
    }

    // video有りGameOver4
    public void GameOverAction4() {
        nonObject.SetActive(false);
        activeObject.SetActive(true);
        Invoke ("StartVideo4", coroutineTime1);
        Invoke ("StartGameOver4", coroutineTime2);
    }

    void StartVideo4() {

        nonObject2.SetActive(false);
        seBuruSource.PlayOneShot (seBuruClip);
        videoObject.SetActive (true);
    }

    void StartGameOver4() {

        seBuruSource.PlayOneShot (gameOverClip);
        imageOverBase.SetActive (true);
        stageText.text = "stage" + SubButtonController.stageNo.ToString();
    }

}
