// Stand-in for the analytics library (TelvoTor.DataAnalytics): no analytics service is reached;
// an event is only reported on the console.
using System;

namespace TelvoTor.DataAnalytics
{
    public class TelemetryEvent
    {
        public string Name { get; private set; }
        public string Value { get; private set; }
        public int Count { get; private set; }

        public static TelemetryEvent Create(string name, string value, int count)
        {
            Console.WriteLine("Analytics: event " + name + " = " + value + " (" + count + ")");
            return new TelemetryEvent { Name = name, Value = value, Count = count };
        }
    }
}
