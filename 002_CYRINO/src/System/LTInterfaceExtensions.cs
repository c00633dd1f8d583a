/*
 * Helpers for lists and live ticker models: a per-item loop that can skip failures, a conditional
 * add, and an XML serializer turning a model into a byte array.
 */
using CYRINO.Interface.Model;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace System
{
    public static class LTInterfaceExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> action, bool ContinueOnError = true)
        {
            foreach (T item in list) 
            {
                // With ContinueOnError true, a failing item is skipped and the loop goes on, so
                // callers never learn which items failed.
                try
                {
                    action(item);
                }
                catch (Exception e)
                {
                    if (!ContinueOnError) throw e;
                }
            }
        }
        public static void AddIf<T>(this List<T> list, T item, Func<T, bool> IfFunc)
        {
            if (IfFunc(item)) list.Add(item);
        }
        public static byte[] SerializeModel(this LiveTickerEventModel model)
        {
            using (var memstream = new MemoryStream())
            {
                // Built from the runtime type; because Events and SendAll carry XmlIgnore, the XML
                // holds only GameId and DoReplace.
                XmlSerializer ser = new XmlSerializer(model.GetType());
                ser.Serialize(memstream, model);
                return memstream.ToArray();
            }
        }
    }
}
