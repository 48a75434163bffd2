/*
 * Handles the faucet. When NejiActiveFlag is true, a press shows a running-water object at once.
 * After 3 seconds it plays the water sound and swaps the tub water objects. After 5 seconds it
 * finishes the swap and flips NejiOpenFlag, so the next press runs the opposite branch. Otherwise
 * it plays a sound and shows a message for 1.5 seconds. Both flags are static, and Start resets
 * them to false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NejiScript : MonoBehaviour
{
    public static bool NejiActiveFlag;
    public static bool NejiOpenFlag;
    public GameObject jyaguchi;
    public GameObject jyaguchi2;
    public GameObject BathTubWater;
    public GameObject BathTubWater2;
    public GameObject voiceMessage;
    public Text voiceMessageText;
    AudioSource nejiseSource;
    public AudioClip nejiseClip;
    public AudioClip jyaguchiClip;

    // Start is called before the first frame update
    void Start()
    {
        NejiActiveFlag = false;
        NejiOpenFlag = false;
        nejiseSource = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void NejiOpenScript()
    {
        if (NejiActiveFlag)
        {
            JyaguchiScript();
            // NejiOpenFlag changes only in the 5-second call, so a second press before then runs
            // the same branch again and queues another pair of calls.
            Invoke("BathUpDownScript", 3);
            Invoke("BathUpDownScript2", 5);
        }
        else
        {
            StartCoroutine(DisplayTime(1.5f, "さびてて動かない"));
        }
    }
    void JyaguchiScript()
    {
        if (!NejiOpenFlag)
        {
            jyaguchi.SetActive(true);
        }
        else
        {
            jyaguchi2.SetActive(true);
        }
    }
    void BathUpDownScript()
    {
        if (!NejiOpenFlag)
        {
            nejiseSource.PlayOneShot(jyaguchiClip);
            jyaguchi.SetActive(false);
            BathTubWater.SetActive(false);
            BathTubWater2.SetActive(true);
        }
        else
        {
            nejiseSource.PlayOneShot(jyaguchiClip);
            jyaguchi2.SetActive(false);
            BathTubWater2.SetActive(true);
        }
    }
    void BathUpDownScript2()
    {
        if (!NejiOpenFlag)
        {
            BathTubWater2.SetActive(false);
            NejiOpenFlag = true;
        }
        else
        {
            BathTubWater2.SetActive(false);
            BathTubWater.SetActive(true);
            NejiOpenFlag = false;
        }
    }
    private IEnumerator DisplayTime(float delay, string message)
    {
        nejiseSource.PlayOneShot(nejiseClip);
        voiceMessageText.text = message;
        voiceMessage.SetActive(true);
        // A second call during the delay replaces the text, but the first call still hides the
        // message when its own delay ends.
        yield return new WaitForSeconds(delay);
        voiceMessage.SetActive(false);
    }
}
