using UnityEngine;
using UnityEngine.UI;


public class ChangeImage2 : MonoBehaviour
{
    public GameObject water;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(NejiScript.NejiOpenFlag == false)
        {
            water.GetComponent<Image>().sprite = Resources.Load<Sprite>("underenterance");
        }
        else
        {
            water.GetComponent<Image>().sprite = Resources.Load<Sprite>("underenterance2");
        }
    }
}
