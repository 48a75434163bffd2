/*
 * Makes a UI image draggable and shows a message when it is dropped on a target. A drop over a hit
 * tagged tabName writes message into voiceMessageText and shows voiceMessage for 1.5 seconds. The
 * component stays enabled, so it reacts again on every later drop.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Collections.Generic;

[RequireComponent(typeof(Image))]
public class DragAndDropNon : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IDropHandler
{

    public string tabName;
    public GameObject voiceMessage;
    public Text voiceMessageText;
    public string message;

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
        // Includes hits below the dragged image itself.
        EventSystem.current.RaycastAll(eventData, results);
        foreach (var r in results)
        {
            if (r.gameObject.CompareTag(tabName))
            {
                voiceMessageText.text = message;
                voiceMessage.SetActive(true);
                // Cancelling first restarts the timer: drops at t = 0 and t = 1 hide the message
                // at t = 2.5, not t = 1.5.
                CancelInvoke("DisplayMessage");
                Invoke("DisplayMessage", 1.5f);
                var localPosition = GetLocalPosition(eventData.position);
                // Nothing disables this component, so the OnEndDrag that follows the drop still
                // moves the image back to prevPos.
                rectTransform.anchoredPosition = localPosition;
            }
        }
    }

    #endregion

    private Vector2 GetLocalPosition(Vector2 screenPosition)
    {
        var localPoint = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRectTransform, screenPosition, Camera.main, out localPoint);

        return localPoint;
    }

    private void DisplayMessage()
    {
        voiceMessage.SetActive(false);
    }
}
