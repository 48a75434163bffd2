/*
 * When this object's 2D collider is hit and the shared FloorChangeBoolScript.floorChangeFlag is
 * true, shows floors and hides blockSwitch; otherwise the collision does nothing.
 */
using UnityEngine;

public class FloorCollisionScript : MonoBehaviour
{
    
    public GameObject floors;
    public GameObject blockSwitch;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if (FloorChangeBoolScript.floorChangeFlag == true)
        {
            floors.SetActive(true);
            blockSwitch.SetActive(false);
        }
    }
}
