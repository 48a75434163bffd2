/*
 * Runs the stage-clear sequence. A button handler starts a coroutine that waits coroutineTime
 * seconds, shows the clear image with a stage label, advances SubButtonController.stageNo and
 * saves a new best in clearNo. The variants differ only in what they show first: nothing, the
 * feeding video with dog sounds, that plus the review dialog, or that while also hiding dogBack
 * and ableMessage. clearNo is static, so all instances share it, and Start reloads it from
 * PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MessageDialog : MonoBehaviour
{
    public GameObject imageclear;

    public GameObject toolgetdialog;
    public bool getToolFlag = true;

    public GameObject foodobject0;
    public GameObject foodobject0Non;

    public GameObject foodobject;
    public GameObject foodobjectNon;

    public GameObject videofood;
    public GameObject ableMessage;
    public GameObject dogBack;

    /// <summary>
    /// Seconds every clear coroutine waits before showing the clear image; in the feeding variants
    /// it is also how long videofood stays visible.
    /// </summary>
    public float coroutineTime;
    public Text stageText;

    public GameObject nextButton;
    public GameObject returnButton;

    public GameObject reviewDialog;

    /// <summary>
    /// Highest stage reached, saved under the "ClearNo" key; Start reads 1 when nothing has been
    /// saved yet.
    /// </summary>
    public static int clearNo;
    AudioSource dogSource;
    public AudioClip dogClip;
    public AudioClip clearClip;

    // Start is called before the first frame update
    void Start()
    {
        dogSource = gameObject.GetComponent<AudioSource>();
        clearNo = PlayerPrefs.GetInt("ClearNo", 1);
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Swaps the first pair of food objects, both the plain and the Non version, for the second
    /// pair.
    /// </summary>
    public void PushButtonFood()
    {
        foodobject0.SetActive(false);
        foodobject0Non.SetActive(false);

        foodobject.SetActive(true);
        foodobjectNon.SetActive(true);
    }
    public void PushButtonClearSimple()
    {
        // Coroutines are started by name, so renaming a coroutine method without updating this
        // string stops it from running.
        StartCoroutine("ClearCoroutinSimple");
        PlayerPrefs.SetInt("stageLevel", ++GameManager.stageLevel);
    }
    private IEnumerator ClearCoroutinSimple()
    {
        yield return new WaitForSeconds(coroutineTime);
        imageclear.SetActive(true);
        // The label uses stageNo before the increment below, so stageNo 3 shows "stage3" and then
        // leaves stageNo at 4.
        stageText.text = "stage" + SubButtonController.stageNo;

        SubButtonController.stageNo++;

        // Only a new high is saved: with clearNo 4, clearing stage 2 makes stageNo 3, which leaves
        // clearNo unchanged.
        if (SubButtonController.stageNo > clearNo)
        {
            clearNo = SubButtonController.stageNo;
            PlayerPrefs.SetInt("ClearNo", clearNo);
        }

    }
    public void PushButtonClear()
    {
        StartCoroutine("ClearCoroutin");
    }
    private IEnumerator ClearCoroutin()
    {

        foodobject.SetActive(false);
        dogSource.PlayOneShot(dogClip);

        nextButton.SetActive(false);
        returnButton.SetActive(false);

        videofood.SetActive(true);
        // The dog sound plays at once and the clear sound only after the wait, so the two clips
        // are coroutineTime seconds apart.
        yield return new WaitForSeconds(coroutineTime);

        dogSource.PlayOneShot(clearClip);

        imageclear.SetActive(true);
        stageText.text = "stage" + SubButtonController.stageNo;

        videofood.SetActive(false);

        SubButtonController.stageNo++;

        if (SubButtonController.stageNo > clearNo)
        {
            clearNo = SubButtonController.stageNo;
            PlayerPrefs.SetInt("ClearNo", clearNo);
        }

    }
    public void PushButtonClearReview()
    {
        StartCoroutine("ClearReviewCoroutin");
    }
    private IEnumerator ClearReviewCoroutin()
    {

        foodobject.SetActive(false);
        dogSource.PlayOneShot(dogClip);

        nextButton.SetActive(false);
        returnButton.SetActive(false);

        videofood.SetActive(true);
        yield return new WaitForSeconds(coroutineTime);

        dogSource.PlayOneShot(clearClip);

        imageclear.SetActive(true);
        stageText.text = "stage" + SubButtonController.stageNo;

        videofood.SetActive(false);

        // Same as ClearCoroutin, except that the review dialog appears alongside the clear image.
        reviewDialog.SetActive(true);

        SubButtonController.stageNo++;

        if (SubButtonController.stageNo > clearNo)
        {
            clearNo = SubButtonController.stageNo;
            PlayerPrefs.SetInt("ClearNo", clearNo);
        }

    }
    public void PushButtonClear2()
    {
        StartCoroutine("ClearCoroutin2");
        PlayerPrefs.SetInt("stageLevel", ++GameManager.stageLevel);
    }
    private IEnumerator ClearCoroutin2()
    {

        foodobject.SetActive(false);
        // Unlike ClearCoroutin, this variant also hides dogBack and ableMessage before the video.
        dogBack.SetActive(false);
        dogSource.PlayOneShot(dogClip);

        nextButton.SetActive(false);
        returnButton.SetActive(false);

        videofood.SetActive(true);
        ableMessage.SetActive(false);
        yield return new WaitForSeconds(coroutineTime);

        dogSource.PlayOneShot(clearClip);

        imageclear.SetActive(true);
        stageText.text = "stage" + SubButtonController.stageNo;

        videofood.SetActive(false);

        SubButtonController.stageNo++;

        if (SubButtonController.stageNo > clearNo)
        {
            clearNo = SubButtonController.stageNo;
            PlayerPrefs.SetInt("ClearNo", clearNo);
        }

    }

}
