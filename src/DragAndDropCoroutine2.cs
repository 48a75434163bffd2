/*
 * A draggable UI image returns to its start on release unless it is dropped over a hit tagged
 * tabName. That drop hides Icon, shows HammerToy, disables the component and schedules two timed
 * steps. At 2 seconds the toy and HammerChanceImage hide and HammerChanceMovie shows. At 12
 * seconds the image returns, the movie hides and brush appears.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


//Invokeと組み合わせて

[RequireComponent(typeof(Image))]
public class DragAndDropCoroutine2 : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IDropHandler
{
    public GameObject HammerToy;
    public GameObject HammerChanceImage;
    public GameObject HammerChanceMovie;
    public GameObject Icon;
    public string tabName;
    public GameObject brush;

    private RectTransform rectTransform;
    private RectTransform parentRectTransform;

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
        // Every hit under the pointer is listed, so a tagged target lying under the dragged image
        // is found too.
        EventSystem.current.RaycastAll(eventData, results);
        foreach (var r in results)
        {
            if (r.gameObject.CompareTag(tabName))
            {
                Icon.SetActive(false);
                HammerToy.SetActive(true);
                Invoke("HammerToyActivity", 2.0f);
                // Both delays count from the drop. With a drop at t = 0, the movie is visible from
                // t = 2 to t = 12, which is ten seconds.
                Invoke("HammerChanceActivity", 12.0f);
                var localPosition = GetLocalPosition(eventData.position);
                rectTransform.anchoredPosition = localPosition;
                // No later EventSystem calls reach a disabled component, so the OnEndDrag after
                // this drop leaves the image where it landed.
                enabled = false;
            }
        }
    }
    #endregion

    private void HammerToyActivity()
    {
        HammerToy.SetActive(false);
        HammerChanceImage.SetActive(false);
        HammerChanceMovie.SetActive(true);
    }

    private void HammerChanceActivity()
    {
        HammerChanceImage.SetActive(true);
        HammerChanceMovie.SetActive(false);
        brush.SetActive(true);
    }

    private Vector2 GetLocalPosition(Vector2 screenPosition)
    {
        var localPoint = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTransform, screenPosition, Camera.main, out localPoint);

        return localPoint;
    }
}
