using UnityEngine;

public class BGMSEScript2 : MonoBehaviour
{
    private AudioSource seSource;
    public AudioClip seClip;
    public float delayTime;
    // Start is called before the first frame update
    void Start()
    {
        this.seSource = this.gameObject.GetComponent<AudioSource>();
        Invoke("DelaySound", delayTime);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void DelaySound()
    {
        this.seSource.PlayOneShot(seClip);
    }
}
