using UnityEngine;


public class BGMSEScript : MonoBehaviour
{
    private AudioSource seSource;
    // Start is called before the first frame update
    void Start()
    {
        this.seSource = this.gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void sePlay(AudioClip seClip)
    {
        this.seSource.PlayOneShot(seClip);
    }


}
