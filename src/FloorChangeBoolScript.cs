using UnityEngine;

public class FloorChangeBoolScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public static bool floorChangeFlag;

    public void FloorChangeBoolScript1()
    {
        floorChangeFlag = true;
    }

    public void FloorChangeBoolScript12()
    {
        floorChangeFlag = false;
    }
}
