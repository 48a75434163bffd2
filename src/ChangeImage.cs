/*
 * Shows one of five clear images on dogClear's Image component, chosen at random once at start.
 */
using UnityEngine;
using UnityEngine.UI;


public class ChangeImage : MonoBehaviour
{
    private int clearImageId;

    public GameObject dogClear;
    // Start is called before the first frame update
    void Start()
    {

        // Integer Range(0, 5) yields 0 to 4 with equal chance; a 4 lands in the default branch.
        clearImageId = Random.Range(0, 5);
        changeImageRandom();



    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void changeImageRandom()
    {
        // The switch reads clearImageId, so Start must set it before this method is called.
        switch (clearImageId)
        {
            case 0:
                dogClear.GetComponent<Image>().sprite = Resources.Load<Sprite>("clearImage/shampooclear");
                break;
            case 1:
                dogClear.GetComponent<Image>().sprite = Resources.Load<Sprite>("clearImage/clearimage1");
                break;
            case 2:
                dogClear.GetComponent<Image>().sprite = Resources.Load<Sprite>("clearImage/clearimage2");
                break;
            case 3:
                dogClear.GetComponent<Image>().sprite = Resources.Load<Sprite>("clearImage/clearimage3");
                break;
            // Default also covers any other value, so each run takes exactly one branch.
            default:
                dogClear.GetComponent<Image>().sprite = Resources.Load<Sprite>("clearImage/clearimage4");
                break;
        }
    }
}
