/*
 * Reports sampled round-trip times for non-ping requests as a Ping metric, measured from the most
 * recent RequestSent call.
 */
using System;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
    public class ServerConnectorTimingStatistics
    {
        private long _lastSentTime;
        
        public void RequestSent()
        {
            _lastSentTime = GameTime.MillisecondsFromStart;
        }

        public void ResponseReceived(BaseRequest.Types.Type requestType)
        {
            if(requestType == BaseRequest.Types.Type.PING)
            {
                return;
            }

            // Random.value lies in [0, 1], so with a chance of 0.1 about one response in ten is
            // reported.
            if(UnityEngine.Random.value > GameSettings.ChanceToSendPingStatistics)
            {
                    return;
            }
			
            long delta = GameTime.MillisecondsFromStart - _lastSentTime;
            // A negative interval is logged and not sent.
            if(delta < 0)
            {
                Logger.Warning("ServerConnectorTimingStatistics.ResponseReceived negative delta");
                return;
            }
            Statistics.SendMetric(Statistics.Metric.Ping, (int)delta, 0, (int)requestType);
        }
    }
}
