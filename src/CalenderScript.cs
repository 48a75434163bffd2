using UnityEngine;
using UnityEngine.UI;


public class CalenderScript : MonoBehaviour
{
    private int month;
    private int day;
    private string week;

    public Text centerText;
    public Text downText;
    public Text upText;
    // Start is called before the first frame update
    void Start()
    {
        month = System.DateTime.Now.Month;
        day = System.DateTime.Now.Day;
        week = System.DateTime.Now.ToString("dddd");

        upText.text = month.ToString() + "月";
        centerText.text = day.ToString();
        downText.text = week;

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
