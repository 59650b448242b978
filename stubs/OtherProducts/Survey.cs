// Stand-in for the user survey (TelvoTor.Survey): no survey service is reached; asking for one is
// reported on the console.
using System;

namespace TelvoTor.Survey.BusinessLogic
{
    public static class SurveyHelper
    {
        public static void InitializeSurvey() => Console.WriteLine("Survey: asked");
    }
}
