/*
 * Decodes up to 20 leading bytes as UTF-8 for display; NULs become spaces, and a null array
 * becomes "null".
 */
using System;
using System.Text;
using UnityEngine;

namespace Sh.Utils
{
    /**
     * Утилиты для работы с массивами байт
     */
    public static class ByteUtils
    {
        public static string GetFirstBytesAsPrintableString(byte[] bytes)
        {
            return bytes == null ? "null" : Encoding.UTF8.GetString(bytes, 0, Mathf.Min(bytes.Length, 20)).Replace('\0', ' ');
        }
    }
}
