/*
 * Plays bgmClip as looping background music through this object's AudioSource from Start on, and
 * offers play, stop and pause calls on that same source.
 */
using UnityEngine;

public class BGMManeger : MonoBehaviour
{
    public AudioClip bgmClip;

    private AudioSource bgmSource;

    private void Start()
    {
        this.bgmSource = this.gameObject.GetComponent<AudioSource>();

        this.bgmSource.clip = bgmClip;
        this.bgmSource.volume = 2.0f;
        this.bgmSource.loop = true;

        bgmPlay();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Works only after Start has cached bgmSource.
    /// </summary>
    public void bgmPlay()
    {
        this.bgmSource.Play();
    }
    public void bgmStop()
    {
        this.bgmSource.Stop();
    }
    public void bgmPause()
    {
        this.bgmSource.Pause();
    }

}
