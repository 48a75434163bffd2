/*
 * On Start, sets the Brush01 state of the assigned Animation back to time zero.
 */
using UnityEngine;

public class AnimaScript : MonoBehaviour {

    public Animation anim;
    // Use this for initialization
    void Start ()
    {
        anim["Brush01"].time = 0f;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
