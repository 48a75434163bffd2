/*
 * A dragged UI image returns to its start on release unless it is dropped on a hit tagged tabName.
 * A matching drop hides Icon, shows Act1 and disables the component. Two seconds later
 * SaiminActivity shows Act2, hides Non1, Act1 and Icon, and swaps food1 off for food2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


//Invokeと組み合わせて

[RequireComponent(typeof(Image))]
public class DragAndDropCoroutine : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IDropHandler
{
    public GameObject Non1;
    public GameObject Act1;
    public GameObject Act2;
    public GameObject Icon;
    public string tabName;

    public GameObject food1;
    public GameObject food2;

    private RectTransform rectTransform;
    private RectTransform parentRectTransform;

    /// <summary>
    /// Position at drag start, which OnEndDrag puts back unless a drop has disabled the component.
    /// </summary>
    private Vector2 prevPos;

    void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
        parentRectTransform = rectTransform.parent as RectTransform;
    }

    #region DragEvents

    public void OnBeginDrag(PointerEventData eventData)
    {
        prevPos = rectTransform.anchoredPosition;
    }

    public void OnDrag(PointerEventData eventData)
    {
        var localPosition = GetLocalPosition(eventData.position);
        rectTransform.anchoredPosition = localPosition;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        rectTransform.anchoredPosition = prevPos;
    }

    #endregion

    #region DropEvents

    public void OnDrop(PointerEventData eventData)
    {
        var results = new List<RaycastResult>();
        // Every hit under the pointer is listed, the dragged image included, so the tag test looks
        // past that image to what lies beneath.
        EventSystem.current.RaycastAll(eventData, results);
        foreach (var r in results)
        {
            if (r.gameObject.CompareTag(tabName))
            {
                Icon.SetActive(false);
                Act1.SetActive(true);
                // Invoke calls the method by name on the scaled clock. It still fires after the
                // component disables itself a few lines below.
                Invoke("SaiminActivity", 2.0f);
                var localPosition = GetLocalPosition(eventData.position);
                rectTransform.anchoredPosition = localPosition;
                // Stops further EventSystem calls to this component, so the drag's closing
                // OnEndDrag cannot move the image back.
                enabled = false;
            }
        }
    }
    #endregion

    private void SaiminActivity()
    {
        Act2.SetActive(true);
        Non1.SetActive(false);
        Act1.SetActive(false);
        Icon.SetActive(false);

        food1.SetActive(false);
        food2.SetActive(true);
    }

    private Vector2 GetLocalPosition(Vector2 screenPosition)
    {
        var localPoint = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTransform, screenPosition, Camera.main, out localPoint);

        return localPoint;
    }
}
