using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: builds what the engine's scene and prefabs would hold (the controller object, the
/// UI, the map's prefabs and every template under an inactive "Resources" object) and sets it
/// going, through the engine's own API only.
/// </summary>
public static partial class GameStart
{
    static Transform resources;

    public static void Build()
    {
        GameObject root = new GameObject("Resources");
        root.SetActive(false);
        resources = root.transform;
        BuildPrefabs();
    }

    /// <summary>
    /// Sets a field as the engine's loader does, a [SerializeField] private one included.
    /// </summary>
    static void Set(object target, string field, object value)
    {
        System.Type type = target.GetType();
        FieldInfo info = null;
        while (info == null && type != null)
        {
            info = type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            type = type.BaseType;
        }
        info.SetValue(target, value);
    }

    /// <summary>
    /// A template at a path of names under Resources, e.g. "sfx/buffDemo", where Resources.Load finds it.
    /// </summary>
    static GameObject Template(string path)
    {
        Transform parent = resources;
        string[] names = path.Split('/');
        for (int i = 0; i < names.Length - 1; i++)
        {
            Transform folder = parent.Find(names[i]);
            if (folder == null)
            {
                folder = new GameObject(names[i]).transform;
                folder.SetParent(parent);
            }
            parent = folder;
        }
        GameObject template = new GameObject(names[names.Length - 1]);
        template.transform.SetParent(parent);
        return template;
    }

    /// <summary>
    /// A blank child, for parts that are only art (turrets, pipes, fire points, smoke).
    /// </summary>
    static GameObject Part(GameObject parent, string name, Vector3 localPosition)
    {
        GameObject part = new GameObject(name);
        part.transform.SetParent(parent.transform);
        part.transform.localPosition = localPosition;
        return part;
    }
}
