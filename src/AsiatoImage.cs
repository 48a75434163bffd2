/*
 * Holds a static flag shared by every instance and set true whenever any instance starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class AsiatoImage : MonoBehaviour {

    //アシト君の画像
    public static bool asiatoFlag;
    // Use this for initialization
    void Start () {
        asiatoFlag = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
