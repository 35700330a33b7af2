/*
 * Formats a single meter value as "name: value", using the shared float rounding rules.
 */
using System.Text;

namespace Sh.Fps
{
    public class FpsMeterValueFormatterSimpleFloat : FpsMeterValueFormatter
    {
        private readonly FpsMeterValue _value;

        public FpsMeterValueFormatterSimpleFloat(FpsMeterValue value)
        {
            _value = value;
        }

        public override StringBuilder GetFormattedLine()
        {
            StringBuilder builder = new StringBuilder();
            builder
                .Append(_value.GetName())
                .Append(": ")
                .Append(FormatFloat(_value.GetCurrent()));

            return builder;
        }

        /// <summary>
        /// Nothing to update, because the value is read fresh each time a line is built.
        /// </summary>
        public override void Update()
        {
        }
    }
}
