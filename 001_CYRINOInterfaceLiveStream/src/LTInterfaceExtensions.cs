using System;
using System.Collections.Generic;

namespace CYRINO.Interface.LiveStream
{
    /// <summary>
    /// Extension helpers used by the endpoint definitions and other callers to apply an action per
    /// element or to add items conditionally.
    /// </summary>
    public static class LTInterfaceExtensions
    {
        /// <summary>
        /// Extention Methode um eine ForEach Anweisung auf Delegates aus zu führen.
        /// DotNet stellt diese Funktion nicht zur Verfügung "named ForEach()" 
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> action, bool ContinueOnError = true)
        {
            foreach (T element in list)
            {
                try
                {
                    action(element);
                }
                catch (Exception ex)
                {
                    // With ContinueOnError true (the default), a failing element is silently
                    // skipped and the loop goes on with the next one. With false, the first
                    // exception stops the loop and is rethrown to the caller.
                    if (!ContinueOnError)
                        throw ex;
                }
            }
        }

        /// <summary>
        /// The predicate is evaluated on the item itself, so a null item reaches IfFunc, and IfFunc
        /// must handle it.
        /// </summary>
        public static void AddIf<T>(this List<T> list, T item, Func<T, bool> IfFunc)
        {
            if (IfFunc(item))
                list.Add(item);
        }
    }
}
