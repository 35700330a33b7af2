/*
 * Shows two meter values side by side as "name: first / second". The label comes only from the
 * first value.
 */
using System.Text;

namespace Sh.Fps
{
    public class FpsMeterValueFormatterSimpleCompare : FpsMeterValueFormatter
    {
        private readonly FpsMeterValue _min;
        private readonly FpsMeterValue _max;

        public FpsMeterValueFormatterSimpleCompare(FpsMeterValue min, FpsMeterValue max)
        {
            _min = min;
            _max = max;
        }

        /// <summary>
        /// Both readings are taken live here, which is why Update has nothing to advance.
        /// </summary>
        public override StringBuilder GetFormattedLine()
        {
            StringBuilder builder = new StringBuilder();
            builder
                .Append(_min.GetName())
                .Append(": ")
                .Append(FormatFloat(_min.GetCurrent()))
                .Append(" / ")
                .Append(FormatFloat(_max.GetCurrent()));

            return builder;
        }

        public override void Update()
        {
        }
    }
}
