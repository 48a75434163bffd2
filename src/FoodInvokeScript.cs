/*
 * Runs a timed sequence from one button press: the navigation buttons are hidden and the food
 * generator is enabled, then FoodBig3, FoodBig2 and FoodBig1 appear in turn before the generator
 * stops and the clear image and stage label are shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class FoodInvokeScript : MonoBehaviour
{
    public GameObject FoodBig1;
    public GameObject FoodBig2;
    public GameObject FoodBig3;
    public GameObject FoodGenerator;
    public GameObject nextButton;
    public GameObject returnButton;

    public GameObject imageclear;
    public Text stageText;
    private AudioSource dogSource;
    public AudioClip clearClip;

    void Start()
    {

    }

    void Update()
    {

    }

    public void PushBigFood()
    {
        nextButton.SetActive(false);
        returnButton.SetActive(false);
        FoodGenerator.SetActive(true);
        // Each delay counts from the press, so the objects appear at 2, 4 and 6 seconds and the
        // clear step runs at 8; each string must match a method name for Invoke to find it.
        Invoke("Foodbig3Generator", 2f);
        Invoke("Foodbig2Generator", 4f);
        Invoke("Foodbig1Generator", 6f);
        Invoke("FoodbigClear", 8f);
    }

    void Foodbig3Generator()
    {
        FoodBig3.SetActive(true);
    }

    void Foodbig2Generator()
    {
        FoodBig2.SetActive(true);
    }

    void Foodbig1Generator()
    {
        FoodBig1.SetActive(true);
    }

    void FoodbigClear()
    {
        FoodGenerator.SetActive(false);
        imageclear.SetActive(true);
        stageText.text = "stage" + SubButtonController.stageNo;
    }


}
