using System;
using System.Collections.Generic;

namespace CYRINO.Library
{
    public static class Reflection
    {
        /// <summary>
        /// True when the object has a property of that name; for an ExpandoObject, a member of that name.
        /// </summary>
        public static bool DoesPropertyExists(object Obj, string PropertyName)
        {
            if (Obj is IDictionary<string, object> members) return members.ContainsKey(PropertyName);
            return Obj != null && Obj.GetType().GetProperty(PropertyName) != null;
        }

        public static bool IsBase64(string Value)
        {
            if (string.IsNullOrEmpty(Value) || Value.Length % 4 != 0) return false;
            try
            {
                Convert.FromBase64String(Value);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
