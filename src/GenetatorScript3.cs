using UnityEngine;

public class GenetatorScript3 : MonoBehaviour {

    public GameObject foodSlide;

    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {

        var pos1 = foodSlide.transform.position;

        if(pos1.x > -1.5) {

            foodSlide.transform.position = new Vector3(pos1.x - (1 * Time.deltaTime), pos1.y - (1 * Time.deltaTime), 0);
        }
    }
}
