/*
 * String extensions that read loose text as a boolean and hand non-blank values to
 * RC4DataEncryption for decryption.
 */
using System;

using PBL.Security;

namespace CTMS.Helper.Extensions
{
    public static class GlobalExtensions
    {
        #region String Extensions
        /// <summary>
        /// This extension convert the string to Boolean
        /// </summary>
        public static bool ToBoolean(this string str)
        {
            string strRes = (str ?? "").Trim();

            if (String.Equals(strRes, "False", StringComparison.OrdinalIgnoreCase))
                return false;

            if (String.Equals(strRes, "True", StringComparison.OrdinalIgnoreCase))
                return true;

            // After trimming, "true" and "false" match case-insensitively; other text is true
            // unless empty or "0", so null gives false and "yes" gives true.
            return strRes != "" && strRes != "0";
        }

        public static string DecryptDataByRC4(this string val)
        {
            return (!string.IsNullOrWhiteSpace(val)) ? RC4DataEncryption.DecryptData(val) : string.Empty;
        }

        #endregion
    }
}
