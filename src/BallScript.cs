/*
 * Moves this object down 2 units per second, removes it below y = -5, and each frame tests for
 * circle overlap with the object named dog. On contact, a Ball tag adds one to the shared
 * GameDirector.clearNum and any other tag subtracts one. The dog's Image sprite then becomes one
 * of three resources picked at random.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallScript : MonoBehaviour
{
    GameObject dog;
    // Start is called before the first frame update
    void Start()
    {
        // The object is looked up once by name, so an object named dog must exist when Start runs.
        dog = GameObject.Find("dog");
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, -2f *Time.deltaTime, 0);
        if(transform.position.y < -5)
        {
            Destroy(gameObject);
        }
        Vector2 ballPos = transform.position;
        Vector2 dogPos = dog.transform.position;
        // Integer Range excludes the max, so this is 1, 2 or 3. It is drawn every frame, whether
        // or not there is a hit.
        int dogRandomId = Random.Range(1, 4);
        float distance = (ballPos - dogPos).magnitude;
        float ballRadius = 0.5f;
        float dogRadius = 1;
        // Example: a ball at (0, 0.8) and a dog at (0, -0.5) are 1.3 apart, which is under 0.5 + 1
        // = 1.5, so this counts as a hit.
        if (distance < ballRadius + dogRadius)
        {
            if (gameObject.tag == "Ball")
            {
                Destroy(gameObject);
                GameDirector.clearNum++;

                switch (dogRandomId)
                {
                    case 1:
                        dog.GetComponent<Image>().sprite = Resources.Load<Sprite>("balldog11");
                        break;
                    case 2:
                        dog.GetComponent<Image>().sprite = Resources.Load<Sprite>("balldog12");
                        break;
                    case 3:
                        dog.GetComponent<Image>().sprite = Resources.Load<Sprite>("balldog13");
                        break;
                }
            }
            else
            {
                Destroy(gameObject);
                GameDirector.clearNum--;

                switch (dogRandomId)
                {
                    case 1:
                        dog.GetComponent<Image>().sprite = Resources.Load<Sprite>("balldog21");
                        break;
                    case 2:
                        dog.GetComponent<Image>().sprite = Resources.Load<Sprite>("balldog22");
                        break;
                    case 3:
                        dog.GetComponent<Image>().sprite = Resources.Load<Sprite>("balldog23");
                        break;
                }
            }

        }

    }
}
