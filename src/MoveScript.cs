/*
 * Slides the object right in 30-unit steps per frame once timeOut seconds have passed, until x
 * reaches xPosition.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour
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
        if (timeElapsed >= timeOut)
        {
            if (m_pos.x < xPosition)
            {
                m_pos.x += 30;
                transform.localPosition = m_pos;
            }
        }
    }
}
