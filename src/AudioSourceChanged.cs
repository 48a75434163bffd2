/*
 * Toggles global mute through a pair of buttons and saves the choice in PlayerPrefs under
 * SoundState, where 0 means sound on and 1 means muted. Start reads the saved state, sets the
 * volume to match it and shows the matching button. PushAudioMuted reads it again, flips the
 * volume, swaps the visible buttons and saves the opposite value.
 */
using UnityEngine;

public class AudioSourceChanged : MonoBehaviour {

    private int soundFlag;
    public GameObject soundButton, soundButton2;
    // Use this for initialization
    void Start() {
        // A missing key defaults to 0, so a first launch shows soundButton.
        soundFlag = PlayerPrefs.GetInt("SoundState", 0);
        if (soundFlag == 0)
        {
            AudioListener.volume = 1f;
            soundButton.SetActive(true);
        }
        else {
            AudioListener.volume = 0f;
            soundButton2.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update() {

    }

    public void PushAudioMuted() {
        // This rereads PlayerPrefs rather than trusting the field, so the toggle follows the
        // stored value. For example, a stored 0 sets volume 0 and saves 1.
        soundFlag = PlayerPrefs.GetInt("SoundState", 0);
        if (soundFlag == 0)
        {
            AudioListener.volume = 0f;
            soundButton.SetActive(false);
            soundButton2.SetActive(true);
            PlayerPrefs.SetInt("SoundState", 1);
        }
        else
        {
            AudioListener.volume = 1f;
            soundButton.SetActive(true);
            soundButton2.SetActive(false);
            PlayerPrefs.SetInt("SoundState", 0);
        }
    }
}
