/*
 * Runs a game-over sequence on its own as soon as the object starts. Start looks up the
 * AudioSource and launches a coroutine that, after coroutineTime seconds, plays gameOverClip,
 * shows the panel with "stage" plus SubButtonController.stageNo, hides activeObject and turns on
 * non1Object and non2Object.
 */
using UnityEngine;
using System.Collections;

public class GameOverSetScript : MonoBehaviour {

    public GameObject imageOverBase;
    public float coroutineTime;
    public UnityEngine.UI.Text stageText;

    private AudioSource seBuruSource;
    public AudioClip gameOverClip;

    public GameObject activeObject;
    public GameObject non1Object;
    public GameObject non2Object;

    // Use this for initialization
    void Start () {

        seBuruSource = gameObject.GetComponent<AudioSource> ();
        StartCoroutine ("GameOverSetCoroutin");
    }

    // Update is called once per frame
    void Update () {
	
    }

    IEnumerator GameOverSetCoroutin() {

        yield return new WaitForSeconds (coroutineTime);

        seBuruSource.PlayOneShot (gameOverClip);
        imageOverBase.SetActive (true);
        stageText.text = "stage" + SubButtonController.stageNo.ToString();

        activeObject.SetActive(false);
        non1Object.SetActive(true);
        non2Object.SetActive(true);

    }
}
