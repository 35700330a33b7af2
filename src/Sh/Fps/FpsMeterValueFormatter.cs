/*
 * Base for formatters that turn meter values into one text line, with shared float formatting.
 */
using System.Text;
using UnityEngine;

namespace Sh.Fps
{
    public abstract class FpsMeterValueFormatter
    {
        public abstract StringBuilder GetFormattedLine();
        public abstract void Update();
        
        /// <summary>
        /// The number of decimals shrinks as magnitude grows: 123.4 → "123", 12.34 → "12.3", 1.234
        /// → "1.23", exactly 0 → "0".
        /// </summary>
        protected static string FormatFloat(float value)
        {
            if (Mathf.Abs(value) >= 100)
            {
                return value.ToString("###");
            }

            if (Mathf.Abs(value) >= 10)
            {
                return value.ToString("##.0");
            }

            return Mathf.Abs(value) > 0 ? value.ToString("#.00") : "0";
        }
    }
}
