/*
 * Builds named tracking events with integer parameters and serialises them as "key=value" pairs
 * joined by ";". It hands the event name and parameter string to a static method of an Android
 * Java helper class. Events are sent only after the GDPR check task reports it has finished. Any
 * exception raised while sending is reported silently instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sh.Stats.MyTracker
{
    public class MyTrackerEvent
    {
        public readonly string Name;
        readonly MyTrackerEventParameters _parameters;

        public MyTrackerEvent(string name)
        {
            Name = name;
            _parameters = new MyTrackerEventParameters();
        }

        public MyTrackerEvent SetParameter(string parameterName, int value)
        {
            _parameters.Set(parameterName, value);
            return this;
        }

        public string CreateParametersString()
        {
            return _parameters.CreateString();
        }
    }

    public class MyTrackerEventParameters
    {
        const string KeyValueDelimiter = "=";
        const string ParametersDelimiter = ";";

        /// <summary>
        /// Keyed by parameter name, so setting the same name twice keeps only the last value.
        /// </summary>
        readonly Dictionary<string, string> _map = new Dictionary<string, string>();

        public void Set(string parameterName, int value)
        {
            _map[parameterName] = value.ToString();
        }

        public string CreateString()
        {
            // For example, a=1 and b=2 give "a=1;b=2", and no parameters give an empty string.
            // Pair order follows dictionary enumeration.
            return string.Join(ParametersDelimiter, _map
                .Select((pair, i) => pair.Key + KeyValueDelimiter + pair.Value)
                .ToArray());
        }
    }

    public class MyTrackerStatistics
    {
        public MyTrackerStatistics()
        {
        }

        static MyTrackerEvent CreateEvent(string eventName)
        {
            var result = new MyTrackerEvent(eventName);
            try
            {
            }
            catch (Exception exception)
            {
                ErrorHandler.SilentReportException("MyTrackerStatistics.CreateEvent exception", exception);
            }

            return result;
        }

        /// <summary>
        /// The catch keeps failures in the native call from reaching the caller; they are only
        /// reported.
        /// </summary>
        void SendEventSafe(MyTrackerEvent statisticsEvent)
        {
            try
            {
                SendEvent(statisticsEvent);
            }
            catch (Exception exception)
            {
                ErrorHandler.SilentReportException("MyTrackerStatistics.SendEvent exception", exception);
            }
        }

        void SendEvent(MyTrackerEvent statisticsEvent)
        {
            // Events sent before the GDPR check finishes are dropped, not queued for later.
            if (!CheckGDPRTask.IsFinished)
            {
                return;
            }

            string eventName = statisticsEvent.Name;
            string parameters = statisticsEvent.CreateParametersString();
            var androidJavaClass = new UnityEngine.AndroidJavaClass("com.my.hustlecastle.StatisticsHelper");
            androidJavaClass.CallStatic("sendMyTrackerEvent", eventName, parameters);
        }
    }
}
