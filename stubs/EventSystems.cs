// Stand-in for the Unity engine's event system (UnityEngine.EventSystems), not the engine: the drag
// and drop handlers and a raycast over the objects that have a RectTransform.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem)
        {
        }

        public Vector2 position { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public class EventSystem
    {
        public static EventSystem current { get; } = new EventSystem();

        // Every active object with a RectTransform whose box holds the point, topmost (last
        // created) first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            for (int i = Engine.objects.Count - 1; i >= 0; i--)
            {
                GameObject gameObject = Engine.objects[i];
                if (gameObject.activeInHierarchy && gameObject.transform is RectTransform rect)
                {
                    Vector2 offset = eventData.position - (Vector2)rect.position;
                    if (Math.Abs(offset.x) <= rect.sizeDelta.x / 2 && Math.Abs(offset.y) <= rect.sizeDelta.y / 2)
                    {
                        raycastResults.Add(new RaycastResult { gameObject = gameObject });
                    }
                }
            }
        }
    }
}
