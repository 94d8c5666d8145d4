// Stand-in for the UnityScript runtime's Boo.Lang.Runtime (not served by any registry): the one call the scripts make.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (toType == typeof (string)) return value.ToString();
            return Convert.ChangeType(value, toType);
        }
    }
}
