/*
 * Spawns one object each time more than a second has passed, at height 7 and a random whole-number
 * x. Most of the time it uses ballPrefab, otherwise buruPrefab.
 */
using UnityEngine;

public class BallGenerator : MonoBehaviour
{
    //流すオブジェクト
    public GameObject ballPrefab;
    //流すオブジェクト
    public GameObject buruPrefab;
    //変更したオブジェクト
    GameObject changePrefab;

    //経過時間
    float delta = 0;
    //流す間隔
    float span = 1.0f;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Range(0, 5) gives 0 to 4, so buruPrefab is picked one time in five. The value is drawn
        // every frame but used only when an object spawns.
        int pick = Random.Range(0, 5);
        delta += Time.deltaTime;
        if (delta > span)
        {
            // Resetting to zero drops any time past span, so each interval runs slightly longer
            // than a second.
            delta = 0;
            if (pick != 0)
            {
                changePrefab = ballPrefab;
            }
            else
            {
                changePrefab = buruPrefab;
            }
            GameObject go = Instantiate(changePrefab);
            // The integer overload excludes the maximum, so x is one of -2 to 2.
            int px = Random.Range(-2, 3);
            go.transform.position = new Vector3(px, 7, 0);
        }
    }
}
