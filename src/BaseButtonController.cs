/*
 * A click passes this object's name to the linked button's OnClick(string), which subclasses
 * override; the base version only logs.
 */
using UnityEngine;

public class BaseButtonController : MonoBehaviour
{
    public BaseButtonController button;
    public void OnClick()
    {
        if(button == null)
        {
            throw new System.Exception("Button instance is null");
        }

        button.OnClick(this.gameObject.name);  
    }

    protected virtual void OnClick(string objectName)
    {
        Debug.Log("Base Button");
    }
}
