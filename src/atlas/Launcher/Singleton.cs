namespace Atlas.Launcher;

/// <summary>
/// The instance field is static, so every Singleton&lt;T&gt; of the same T shares one value.
/// </summary>
public sealed class Singleton<T>
{
    private static T instance;
    private static readonly object padlock = new object();

    /// <summary>
    /// This is required because Singletons are open ended in their usage by design.
    /// 
    /// This is not to be called by other code, and is protected by Globals accessibility.
    /// </summary>
    /// <param name="obj"></param>
    public Singleton(T obj)
    {
        // Each construction replaces the shared instance for this T.
        instance = obj;
    }

    public T Instance
    {
        get
        {
            lock (padlock)
            {
                // If nothing was set, default(T) comes back, which is null for reference types.
                return instance ?? (instance = default(T));
            }
        }
    }
}
