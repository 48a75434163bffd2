/*
 * Any 2D collision on this object runs the stage clear: dog, food and floors hide and videofood
 * shows. After coroutineTime seconds, imageclear and the stage label appear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CollisionClearScript : MonoBehaviour
{
    public GameObject videofood;
    public GameObject food;
    public GameObject floors;
    public GameObject imageclear;
    public Text stageText;
    public float coroutineTime;
    public GameObject dog;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        CollisionClear();
    }

    public void CollisionClear()
    {
        // The coroutine is started by name, so this string must match the method name exactly.
        StartCoroutine("CollisionClearCoroutin");
        // Pre-increment saves the new value, so level 3 is stored as 4. The save happens at once,
        // not after the wait.
        PlayerPrefs.SetInt("stageLevel", ++GameManager.stageLevel);
    }

    IEnumerator CollisionClearCoroutin()
    {
        dog.SetActive(false);
        food.SetActive(false);
        floors.SetActive(false);
        videofood.SetActive(true);
        yield return new WaitForSeconds(coroutineTime);
        imageclear.SetActive(true);
        stageText.text = "stage" + SubButtonController.stageNo.ToString();
    }
}
