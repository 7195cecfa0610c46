/*
 * Lazily creates a single T through its parameterless constructor on the first read of Instance,
 * and returns that same object afterwards.
 */
using System;
using Object = System.Object;

public abstract class Singleton<T> where T:class,new()
{
    private static T m_Instance;

    protected Singleton() {  }

    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new T();
            }
            return m_Instance;
        }
    }
}
