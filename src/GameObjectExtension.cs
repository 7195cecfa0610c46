using UnityEngine;

public static class GameObjectExtension
{
    /// <summary>The component of type T on the object, added when there is none.</summary>
    public static T GetOrAddComponent<T>(this GameObject go) where T : Component
    {
        T component = go.GetComponent<T>();
        return component != null ? component : go.AddComponent<T>();
    }
}
