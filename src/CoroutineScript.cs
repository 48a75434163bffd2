/*
 * CoroutineA1N2 waits four seconds of scaled game time, then shows ActiveObject1 and hides
 * NonActiveObject1 and NonActiveObject2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CoroutineScript : MonoBehaviour
{
    public GameObject ActiveObject1;
    public GameObject ActiveObject2;
    public GameObject NonActiveObject1;
    public GameObject NonActiveObject2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CoroutineA1N2()
    {
        // Each call starts a separate coroutine by name, so two calls apply the changes twice,
        // each four seconds after its own call.
        StartCoroutine("CoroutinNonOccurrenceA1N2");
    }

    IEnumerator CoroutinNonOccurrenceA1N2()
    {
        yield return new WaitForSeconds(4f);
        ActiveObject1.SetActive(true);
        NonActiveObject1.SetActive(false);
        NonActiveObject2.SetActive(false);
    }
}
