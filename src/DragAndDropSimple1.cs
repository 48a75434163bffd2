/*
 * Lets a UI image be dragged with the pointer and, when it is dropped over an object tagged with
 * tabName, locks it there: Non1 and Icon are hidden, and Act1 and Act2 are shown. OnBeginDrag
 * saves the start position in prevPos, OnDrag moves the image to the pointer, and OnEndDrag puts
 * it back. On a match, OnDrop runs before OnEndDrag and disables the component, so the EventSystem
 * no longer delivers OnEndDrag and the image stays where it was dropped.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

[RequireComponent(typeof(Image))]
public class DragAndDropSimple1 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IDropHandler
{
    public GameObject Non1;
    public GameObject Act1;
    public GameObject Act2;
    public GameObject Icon;
    public string tabName;
    private RectTransform rectTransform;
    private RectTransform parentRectTransform;
    private Vector2 prevPos;

    void Awake()
    {
        this.rectTransform = GetComponent<RectTransform>();
        // The parent's local space is the frame that GetLocalPosition converts into; the cast
        // gives null if the parent is not a RectTransform.
        this.parentRectTransform = this.rectTransform.parent as RectTransform;
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        this.prevPos = this.rectTransform.anchoredPosition;
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 localPos = GetLocalPosition(eventData.position);
        this.rectTransform.anchoredPosition = localPos;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        this.rectTransform.anchoredPosition = this.prevPos;
    }

    public void OnDrop(PointerEventData eventData)
    {
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);
        foreach (var result in results)
        {
            if (result.gameObject.CompareTag(this.tabName))
            {
                this.Non1.SetActive(false);
                this.Act1.SetActive(true);
                this.Act2.SetActive(true);
                this.Icon.SetActive(false);
                Vector2 localPos = GetLocalPosition(eventData.position);
                this.rectTransform.anchoredPosition = localPos;
                this.enabled = false;
            }
        }
    }

    private Vector2 GetLocalPosition(Vector2 screenPosition)
    {
        Vector2 result = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(
            this.parentRectTransform,
            screenPosition,
            Camera.main,
            out result);

        return result;
    }
}
