/*
 * Contract for objects that can hand back a Revit Curve.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils.StorageClasses;
public interface ISerializableCurve {
    Curve GetCurve();
}
