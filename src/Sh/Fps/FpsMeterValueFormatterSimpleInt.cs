/*
 * Formats a single meter value as "name: integer", rounding the current reading to the nearest
 * whole number, for example 59.6 → 60.
 */
using System.Text;
using UnityEngine;

namespace Sh.Fps
{
    public class FpsMeterValueFormatterSimpleInt : FpsMeterValueFormatter
    {
        private readonly FpsMeterValue _value;

        public FpsMeterValueFormatterSimpleInt(FpsMeterValue value)
        {
            _value = value;
        }

        public override StringBuilder GetFormattedLine()
        {
            StringBuilder builder = new StringBuilder();
            builder
                .Append(_value.GetName())
                .Append(": ")
                .Append(Mathf.RoundToInt(_value.GetCurrent()));

            return builder;
        }

        /// <summary>
        /// There is no state to advance; the value is read when the line is built.
        /// </summary>
        public override void Update()
        {
        }
    }
}
