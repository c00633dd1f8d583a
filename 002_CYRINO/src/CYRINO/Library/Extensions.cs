using System;
using System.Collections.Generic;

namespace CYRINO.Library.Extensions
{
    public static class LibraryExtensions
    {
        /// <summary>
        /// Runs the action on every element, each in its own try, so one failure does not stop the rest.
        /// </summary>
        public static void ForEachTry<T>(this IEnumerable<T> list, Action<T> action)
        {
            foreach (T element in list)
            {
                try
                {
                    action(element);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The exception's message, followed by the message of its inner exception if there is one.
        /// </summary>
        public static string GetMessageWithInnerException(this Exception ex)
        {
            if (ex.InnerException == null) return ex.Message;
            return ex.Message + " --> " + ex.InnerException.Message;
        }
    }
}
