/*
 * Slides the object left in 30-unit steps per frame, only during the first timeOut seconds, until
 * x is no longer above xPosition.
 */
using UnityEngine;

public class MoveReverseScript : MonoBehaviour
{
    public float timeOut;
    private float timeElapsed;
    public float xPosition;
    Vector3 m_pos;
    // Start is called before the first frame update
    void Start()
    {
        m_pos = transform.localPosition;
    }

    // Update is called once per frame
    void Update()
    {
        timeElapsed += Time.deltaTime;

        if (timeElapsed <= timeOut)
        {
            if (m_pos.x > xPosition)
            {
                m_pos.x -= 30;
                transform.localPosition = m_pos;
            }
        }
    }
}
