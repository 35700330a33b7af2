/*
 * Builds a line with the value's name and current reading, followed by the sampler's average and
 * its min–max range. Update forwards to the wrapped value so its statistics keep accumulating
 * between lines.
 */
using System.Text;

namespace Sh.Fps
{
    public class FpsMeterValueFormatterAdvanced : FpsMeterValueFormatter
    {
        private readonly FpsMeterValueWithStatistics _value;

        public FpsMeterValueFormatterAdvanced(FpsMeterValueWithStatistics value)
        {
            _value = value;
        }

        public override StringBuilder GetFormattedLine()
        {
            var builder = new StringBuilder();
            builder
                .Append(_value.GetName())
                .Append(": ")
                .Append(FormatFloat(_value.GetCurrent()));

            // For example, a current value of 12.34, an average of 10 and a range of 8 to 15 give
            // "Name: 12.3 (avg. 10.0) (8.00 - 15.0)".
            FloatStatisticsSampler stats = _value.GetAdvancedStats();

            builder.Append(" ");
            builder.Append("(avg. ")
                .Append(FormatFloat(stats.GetAverage()))
                .Append(")");

            builder.Append(" ");
            builder.Append("(")
                .Append(FormatFloat(stats.GetMin()))
                .Append(" - ")
                .Append(FormatFloat(stats.GetMax()))
                .Append(")");
            

            return builder;
        }

        public override void Update()
        {
            _value.Update();
        }
    }
}
