using UnityEngine;

public class BigKeyScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GameManager.bigKeyFlag = true;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
