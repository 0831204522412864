// Stand-in for the Unity engine's part: sets a field by name, as loading a scene does.
using System.Reflection;

public static class Serialized
{
    public static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
}
