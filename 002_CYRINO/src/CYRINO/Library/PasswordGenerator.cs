// Stand-in for the maker's password library. The real decryption is not part of this repository and
// no decoder is written here: GetDecryptedString decodes nothing and returns an empty text, which
// lacks the marker that LivestreamWebHelper expects, so an encrypted ("**") config value reads as
// missing, as it does for a wrong key.
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace CYRINO.Library.Security
{
    public static class PasswordGenerator
    {
        public static string ConvertSecureStringToString(this SecureString Value)
        {
            if (Value == null) return null;
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(Value);
            try
            {
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        public static string GetDecryptedString(string EncryptedText, string PrivateKey, SecureString PassKey)
        {
            return string.Empty;
        }
    }
}
