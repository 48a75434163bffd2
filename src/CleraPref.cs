using UnityEngine;

public class CleraPref : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void PushClearPref()
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
    }
}
