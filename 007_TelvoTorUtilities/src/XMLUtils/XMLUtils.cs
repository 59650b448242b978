/*
 * Declares two-state success-or-failure outcomes for XML validation and XML reading.
 */
using Autodesk.Revit.UI;

namespace TelvoTor.Utilities.XMLUtils
{
    public enum ValidationResult { Success, Failed }
    public enum ReadResult { Success, Failed }
}
