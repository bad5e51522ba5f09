using System.Reflection;

namespace SET.Tests
{
    internal static class Campos
    {
        // Los controles y campos de los diálogos son privados: se leen por reflexión.
        public static T Campo<T>(object o, string sNombre)
        {
            return (T)o.GetType().GetField(sNombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }
    }
}
