/*
 * Makes bookActive visible when the scene starts, even if it was left inactive in the scene.
 */
using UnityEngine;

public class PazzleBookOpen : MonoBehaviour
{
    public GameObject bookActive;

    // Start is called before the first frame update
    void Start()
    {
        bookActive.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
