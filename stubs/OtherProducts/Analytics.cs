// Stand-in for the analytics library's Google Analytics client
// (TelvoTor.DataAnalytics.GoogleAnalytics): no analytics service is reached; the events are kept
// and reported on the console when sent.
using System;
using System.Collections.Generic;

namespace TelvoTor.DataAnalytics.GoogleAnalytics
{
    public static class Ga4Helper
    {
        private static readonly List<string> Queued = new List<string>();
        private static string _plugin = "";

        public static void InitializeGA4Tracking(string email, string measurementId, string apiSecret, string revitVersion, string pluginName, string pluginVersion) =>
            _plugin = pluginName + " " + pluginVersion + " (Revit " + revitVersion + ")";

        public static void SendCommandEventToGa(string commandName, string result, string details) =>
            Queued.Add(commandName + ": " + result + (details == "None" ? "" : " " + details));

        public static void SendEvents()
        {
            foreach (var e in Queued) Console.WriteLine("Analytics: " + _plugin + " " + e);
            Queued.Clear();
        }
    }
}
