/*
 * Spawns a foodPrefab about every 0.2 seconds at height 7 and a random whole-number x.
 */
using UnityEngine;

public class FoodGenerator : MonoBehaviour
{
    public GameObject foodPrefab;
    float delta = 0;
    float span = 0.2f;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Frame time accumulates until it passes span, then resets to zero, so at most one spawn
        // happens per frame.
        this.delta += Time.deltaTime;
        if (this.delta > this.span)
        {
            this.delta = 0;
            GameObject go = Instantiate(foodPrefab);
            // Integer Random.Range excludes its upper bound, so px is one of -2, -1, 0, 1 or 2.
            int px = Random.Range(-2, 3);
            go.transform.position = new Vector3(px, 7, 0);
        }
    }
}
