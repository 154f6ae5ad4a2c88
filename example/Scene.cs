/*
 * Wires up by reflection the objects a match view reads. A System object carries the content
 * lookups, the application controller that points to them, and the old UI controller with its
 * badges, colours and icon scale. A new view then has each of its serialized fields filled with a
 * fresh object. Adding each controller runs its Awake through AddComponent, which registers the
 * singleton, so later code reaches it through Instance. Fill and Field read and write private
 * instance fields by name and are shared with the program and the tests.
 */
using System;
using System.Reflection;
using Assets.Content.Scripts.System;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    public static MatchView Load()
    {
        GameObject system = new GameObject("System");
        ContentProvider contentProvider = system.AddComponent<ContentProvider>();
        // Each array holds four sprites named by index, so team id 1 resolves to "team 1" and
        // "next-match team 1".
        Fill(contentProvider, "_teamIcons", Sprites("team "));
        Fill(contentProvider, "_nextMatchTeamIcons", Sprites("next-match team "));
        Fill(system.AddComponent<ApplicationController>(), "_contentProvider", contentProvider);

        // The component is registered by its Awake inside AddComponent, and its fields are filled
        // afterwards; they are read only later, when the view uses Instance.
        OldUIController controller = system.AddComponent<OldUIController>();
        Fill(controller, "_defaultMatchResultIcon", new Sprite { name = "default badge" });
        Fill(controller, "_victoryMatchResultIcon", new Sprite { name = "victory badge" });
        Fill(controller, "_drawMatchResultIcon", new Sprite { name = "draw badge" });
        Fill(controller, "_defeatMatchResultIcon", new Sprite { name = "defeat badge" });
        Fill(controller, "_highlightColor", new Color(1, 0.8f, 0, 1));
        Fill(controller, "_defaultTextColor", new Color(1, 1, 1, 1));
        Fill(controller, "_highlightIconScaleFactor", 1.2f);

        MatchView view = new GameObject("MatchView").AddComponent<MatchView>();
        // Each part is named after its field, so printed lines and tests can match an object to
        // the field that holds it.
        foreach (FieldInfo field in SerializedFields(view))
        {
            Fill(view, field.Name, Create(field.FieldType, field.Name));
        }
        return view;
    }

    public static FieldInfo[] SerializedFields(object target)
    {
        // Only non-public instance fields marked SerializeField are returned; public fields and
        // private fields declared on base classes are not.
        return Array.FindAll(target.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic), field => field.IsDefined(typeof(SerializeField)));
    }

    public static void Fill(object target, string fieldName, object value)
    {
        // An unknown or public name makes GetField return null, and the call then throws
        // NullReferenceException. A null value empties the field, which the tests use to remove a
        // part.
        target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    public static T Field<T>(object target, string fieldName)
    {
        // A wrong T throws InvalidCastException; an empty reference field gives null.
        return (T)target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    private static Sprite[] Sprites(string prefix)
    {
        Sprite[] sprites = new Sprite[4];
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i] = new Sprite { name = prefix + i };
        }
        return sprites;
    }

    private static object Create(Type type, string name)
    {
        if (type.IsArray)
        {
            // Each array gets two elements, built recursively and named with their index; for
            // example, _elementBeforeMatch gives objects "_elementBeforeMatch 0" and
            // "_elementBeforeMatch 1".
            Array items = Array.CreateInstance(type.GetElementType(), 2);
            for (int i = 0; i < items.Length; i++)
            {
                items.SetValue(Create(type.GetElementType(), name + " " + i), i);
            }
            return items;
        }

        // Image and Text become components on a new object of that name, so their gameObject
        // carries the shown state; any other type gets the bare GameObject.
        GameObject gameObject = new GameObject(name);
        if (type == typeof(Image))
        {
            return gameObject.AddComponent<Image>();
        }
        if (type == typeof(Text))
        {
            return gameObject.AddComponent<Text>();
        }
        return gameObject;
    }
}
