/*
 * Pairs two PlannarFaceData objects as Side1 and Side2; both can be replaced later through their
 * setters.
 */
namespace TelvoTor.Revit.FramingExtensions4D.Classes.Framing.Update;

public class TwoBoundingPlanesOfElement
{
    #region private local variables
    private PlannarFaceData _side1;
    private PlannarFaceData _side2;
    #endregion
    #region public properties
    public PlannarFaceData Side1 { get => _side1; set => _side1 = value; }
    public PlannarFaceData Side2 { get => _side2; set => _side2 = value; }
    #endregion
    #region CTORs

    /// <summary>
    /// Order is preserved: side1 becomes Side1, side2 becomes Side2.
    /// </summary>
    public TwoBoundingPlanesOfElement(PlannarFaceData side1, PlannarFaceData side2)
    {
        // Assigns through the properties without checks, so either side may be null and one object
        // may fill both sides.
        Side1=side1;
        Side2=side2;
    }

    #endregion
}
