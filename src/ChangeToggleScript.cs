using UnityEngine;

public class ChangeToggleScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ChangeToggle()
    {
        Debug.Log("Toggle Changed");
        JumpScript.lowJump = false;
    }
}
