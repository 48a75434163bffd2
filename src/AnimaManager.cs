/*
 * Moves two walkers in opposite horizontal directions every frame. When any 2D trigger enters this
 * object's collider while foodToBuru is assigned, it hides the food and the right walker and shows
 * foodToBuru and the left walker.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimaManager : MonoBehaviour
{
    public GameObject foodToBuru;
    public GameObject food, walkR, walkL;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // walkR moves left and walkL moves right, at one unit per second each.
        walkR.transform.Translate(transform.right * -1 * Time.deltaTime);
        walkL.transform.Translate(transform.right * 1 * Time.deltaTime);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // This tests only that foodToBuru is assigned, never which collider entered.
        if (foodToBuru)
        {
            Debug.Log("Touch Buru");
            food.SetActive(false);
            // The coroutine runs up to its first yield at once, so foodToBuru and walkL are active
            // before walkR is hidden.
            StartCoroutine("LateTime");
            walkR.SetActive(false);
        }
    }

    IEnumerator LateTime()
    {
        foodToBuru.SetActive(true);
        walkL.SetActive(true);
        yield return new WaitForSeconds(2f);
    }
}
