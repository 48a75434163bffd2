using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// What the tests do in the engine's and the player's place: scenes, objects, presses, drags, time.
static class Play
{
    // A new empty scene with nothing saved; the named scenes are the example's.
    public static void NewScene()
    {
        PlayerPrefs.DeleteAll();
        Scenes.Register();
        SceneManager.LoadScene("Test");
    }

    public static GameObject Make(string name, bool active = true, GameObject parent = null, params Type[] components)
    {
        return Scenes.Make(name, active, parent, components);
    }

    // A script on a new object of its own, which has an AudioSource for the scripts that play sounds.
    public static T Add<T>(string name = "script") where T : Component
    {
        return Make(name, true, null, typeof(AudioSource)).AddComponent<T>();
    }

    // Sets the script's fields as a scene would: each object named after its field, hidden when
    // named in hidden; each text and audio clip too.
    public static T Fill<T>(T script, string hidden = "") where T : Component
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Make(field.Name, !hidden.Split(' ').Contains(field.Name)));
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Make(field.Name).AddComponent<Text>());
            }
            else if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(script, new AudioClip(field.Name));
            }
        }
        return script;
    }

    public static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static void Frame()
    {
        Engine.Run(0.02f);
    }

    // "+a -b": a is shown and b is hidden.
    public static void Expect(string spec)
    {
        foreach (string word in spec.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Assert.True((word[0] == '+') == (bool)GameObject.Find(word.Substring(1)), word);
        }
    }

    public static string Clips(Component script)
    {
        return string.Join(" ", script.GetComponent<AudioSource>().oneShots.Select(c => c.name));
    }

    // An item at (-200, 0) on a panel at the origin, and a target tagged "Target" at (200, 0).
    public static MonoBehaviour Item(Type script, string targetTag = "Target")
    {
        GameObject panel = Make("panel", true, null, typeof(RectTransform));
        GameObject item = Make("item", true, panel, typeof(RectTransform), typeof(Image));
        item.transform.localPosition = new Vector3(-200, 0, 0);
        GameObject target = Make("target", true, null, typeof(RectTransform));
        target.tag = targetTag;
        target.transform.position = new Vector3(200, 0, 0);
        var dragged = (MonoBehaviour)item.AddComponent(script);
        script.GetField("tabName").SetValue(dragged, "Target");
        return dragged;
    }

    // Events go only to an enabled script: OnEndDrag is not sent once the drop has disabled it.
    public static void Drag(MonoBehaviour item, float x, float y)
    {
        var pointer = new PointerEventData(EventSystem.current) { position = new Vector2(x, y) };
        ((IBeginDragHandler)item).OnBeginDrag(pointer);
        ((IDragHandler)item).OnDrag(pointer);
        ((IDropHandler)item).OnDrop(pointer);
        if (item.enabled)
        {
            ((IEndDragHandler)item).OnEndDrag(pointer);
        }
    }
}
