/*
 * Hooks into Revit's failure processing for a transaction. It deletes every warning whose failure
 * definition id matches one fixed GUID and leaves all other failures in place.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.DynamicLegend
{
    public class LegendFailuresPreprocessor : IFailuresPreprocessor
    {
        /// <summary>
        /// It will delete all warnings like "Elements are constrained by dimension or alignment" which will prevent Revit call Rollback.
        /// </summary>
        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
        {
            IList<FailureResolutionType> failureResolutionTypes = new List<FailureResolutionType>();
            IList<FailureMessageAccessor> failures = new List<FailureMessageAccessor>();
            var vv = failuresAccessor.GetFailureMessages();
            string transactionName = failuresAccessor.GetTransactionName();
            foreach (var failureMessageAccessor in vv)
            {
                Guid fid = failureMessageAccessor.GetFailureDefinitionId().Guid;
                // Only this single definition id is removed; other warnings and errors stay for
                // Revit's normal handling.
                if (fid == new Guid("782a8955-da3e-4680-a3d4-fb996602680d"))
                {
                    failuresAccessor.DeleteWarning(failureMessageAccessor);
                }
            }
            // Continue is returned even when nothing was deleted, so Revit goes on to resolve
            // whatever failures remain in its usual way.
            return FailureProcessingResult.Continue;
        }
    }
}
