/*
 * Holds a face's normal and origin as Revit XYZ values, both set by the constructor and
 * replaceable later through the properties.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Update;

public class PlannarFaceData
{
    #region private local variables
    private Transform _t;
    private XYZ _normal;
    private XYZ _origin;
    #endregion

    #region public local properties
    public XYZ Normal { get => _normal; set => _normal = value; }

    public XYZ Origin { get => _origin; set => _origin = value; }

    #endregion
    #region CTORs

    /// <summary>
    /// Stores the given references unchanged, with no check for null or for a normal of unit
    /// length.
    /// </summary>
    public PlannarFaceData(XYZ normal, XYZ origin)
    {
        _normal=normal;
        _origin=origin;
    }
    #endregion
}
