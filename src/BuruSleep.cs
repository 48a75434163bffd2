using UnityEngine;

public class BuruSleep : MonoBehaviour
{
    public GameObject GageNon;
    public GameObject GageDoor;
    // Start is called before the first frame update
    void Start()
    {
        GageNon.SetActive(false);
        GageDoor.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
