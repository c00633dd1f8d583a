/*
 * Resolves endpoint configuration values and builds URIs and URL strings for the live-stream
 * interface. Lookups read a string dictionary, either directly or through an IEndpointDefinition's
 * ConfigValues. A value starting with "**" whose remainder is base64 is decrypted with the
 * embedded key material before it is returned. Typed lookups then convert the text with
 * Convert.ChangeType, and ConfigIs compares that typed result with an expected value.
 */
using System.Linq;
using System.Security;
using System.Security.AccessControl;
using System.Collections.Generic;
using CYRINO.Library;

namespace CYRINO.Interface.LiveStream.Model
{
    public static class LivestreamWebHelper
    {
        /// <summary>
        /// Decrypted plaintext must begin with this marker; GetDecryptedValue strips it, and a
        /// result without it yields null.
        /// </summary>
        const string c_RecPrefix = "*56zgI89aZghKo3";
        const string DecryptionPrefix = "**";
        const string c_PassKey = "<PASS_KEY>";
        const string c_EncPrivateKey = "<ENC_PRIVATE_KEY>";

        
        public static string GetUri(this string Url)
        {
            var objUri = new System.Uri(Url);
            return objUri.Scheme + "://" + objUri.Authority + "/" + string.Join("", objUri.Segments.Where(y => y != "/"));
        }

        public static string GetFormattedString(string RootString, dynamic DynObject)
        {
            string strRes = RootString;
            // Each placeholder is replaced only when DynObject exposes the matching property, so
            // unknown tokens stay in the string untouched.
            if (Reflection.DoesPropertyExists(DynObject, "ServerIpAddress")) strRes = strRes.Replace("@ServerIpAddress", DynObject.ServerIpAddress);
            if (Reflection.DoesPropertyExists(DynObject, "Port")) strRes = strRes.Replace("@Port", DynObject.Port);
            if (Reflection.DoesPropertyExists(DynObject, "Token")) strRes = strRes.Replace("@Token", DynObject.Token);
            if (Reflection.DoesPropertyExists(DynObject, "HttpProtocol")) strRes = strRes.Replace("@HttpProtocol", DynObject.HttpProtocol);
            return strRes;
        }
        
        /// <summary>
        /// Creates an URI type for a given IEndpointDefinition.
        /// </summary>
        public static System.Uri GetUri(this IEndpointDefinition Definition)
        {
            return new System.Uri(Definition.Url);
        }

        /// <summary>
        /// Gets an decrypted value of a key.
        /// </summary>
        public static string GetConfigValue(this IEndpointDefinition Definition, string Key)
        {
            return GetValue(Definition.ConfigValues, Key);
        }

        /// <summary>
        /// Gets an decrypted value of a key.
        /// </summary>
        public static T? GetConfigValue<T>(this IEndpointDefinition Definition, string Key) where T : struct
        {
            return GetValue<T>(Definition.ConfigValues, Key);
        }


        /// <summary>
        /// Checks wether a given key has a value. 
        /// Non-existing config values are interpreted as false if the parameter FalsOnNull is given.
        /// </summary>
        public static bool ConfigIs<T>(this IEndpointDefinition Definition, string Name, T Value, bool FalsOnNull = true) where T : struct
        {
            return ConfigIs<T>(Definition.ConfigValues, Name, Value, FalsOnNull);
        }



        /// <summary>
        /// Gets an decrypted value of a key.
        /// </summary>
        public static string GetValue(this Dictionary<string, string> ConfigValues, string Key)
        {
            string strRes;
            if (ConfigValues.TryGetValue(Key, out strRes))
            {
                // An empty stored value maps to null, like a missing key, and is never passed to
                // decryption.
                if (string.IsNullOrEmpty(strRes)) return null;
                strRes = GetDecryptedValue(strRes);
                return strRes;
            }
            else return null;
        }

        /// <summary>
        /// Gets an decrypted value of a key.
        /// </summary>
        public static T? GetValue<T>(this Dictionary<string, string> ConfigValues, string Key) where T : struct
        {
            string strRes;
            if (ConfigValues.TryGetValue(Key, out strRes))
            {
                // Only null is short-circuited here; an empty string decrypts to "" and then fails
                // conversion for numeric types, returning null via the catch.
                if (strRes == null) return null;
                strRes = GetDecryptedValue(strRes);
                try
                {
                    // Conversion failures such as "abc" for int are swallowed and become null, so
                    // callers cannot tell a bad value from a missing key; "42" with T=int yields
                    // 42.
                    return (T)System.Convert.ChangeType(strRes, typeof(T));
                }
                catch
                {
                    return null;
                }
            }
            else return null;
        }

        /// <summary>
        /// Checks wether a given key has a value. 
        /// Non-existing config values are interpreted as false if the parameter FalsOnNull is given.
        /// </summary>
        public static bool ConfigIs<T>(this Dictionary<string, string> ConfigValues, string Name, T Value, bool FalsOnNull = true) where T : struct
        {
            var res = GetValue<T>(ConfigValues, Name);
            if (!res.HasValue && FalsOnNull) return false;
            // A missing or unconvertible value ends in false on either branch; otherwise the typed
            // value is compared with Equals.
            if (res.HasValue) return res.Value.Equals(Value);
            else return false;
        }


        private static string GetDecryptedValue(string Value)
        {
            if (string.IsNullOrEmpty(Value)) return "";
          

            // TrimStart with a char array removes every leading '*', not just two; values lacking
            // the prefix or failing the base64 check are returned as plain text.
            if (Value.StartsWith(DecryptionPrefix) && Reflection.IsBase64(Value.TrimStart(DecryptionPrefix.ToCharArray())))
            {
                // Both keys are rebuilt as fresh SecureStrings on each call, and the private key
                // is turned back into a plain string for the decrypt routine.
                string strRes = CYRINO.Library.Security.PasswordGenerator.GetDecryptedString(Value.TrimStart(DecryptionPrefix.ToCharArray()), CYRINO.Library.Security.PasswordGenerator.ConvertSecureStringToString(encPrivateKey), passKey);
                if (strRes.StartsWith(c_RecPrefix)) return strRes.Substring(c_RecPrefix.Length); else return null;
            }
            return Value;
        }

        /// <summary>
        /// Each read allocates a new SecureString filled from the constant, so every caller gets
        /// its own instance.
        /// </summary>
        private static System.Security.SecureString passKey
        {
            get
            {
                var sec = new System.Security.SecureString();
                foreach (char ch in c_PassKey) sec.AppendChar(ch);
                return sec;
            }
        }

        private static System.Security.SecureString encPrivateKey
        {
            get
            {
                var sec = new System.Security.SecureString();
                foreach (char ch in c_EncPrivateKey) sec.AppendChar(ch);
                return sec;
            }
        }
    }
}
