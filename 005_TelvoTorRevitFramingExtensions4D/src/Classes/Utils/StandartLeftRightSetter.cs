/*
 * Flags how two neighboring profile segments meet at a perpendicular join. The pitch of one
 * segment, computed from the slope and direction settings, decides whether the other segment gets
 * a left/right end flag or a T-connection flag.
 */
using TelvoTor.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

public class StandartLeftRightSetter : ILeftRightSetter
{
    private readonly bool _bottom;
    private readonly bool _rotateBySlope;
    private readonly XYZ _bottomToTopDirection;
    /// <summary>
    /// This is fixed at true, so each method always sets exactly one flag.
    /// </summary>
    private readonly bool setLeftRightInPerpendicularJoins = true;
    public StandartLeftRightSetter(bool bottom, bool rotateBySlope, XYZ bottomToTopDirection)
    {
        _bottom = bottom;
        _rotateBySlope = rotateBySlope;
        _bottomToTopDirection = bottomToTopDirection;
    }
    
    public void CurrentIsPerpendicularSetNext<T>(T current, T next)
        where T : ProfileSegment
    {
        if (setLeftRightInPerpendicularJoins)
        {
            // A 90-degree pitch on current marks next's end as left; any other pitch makes next
            // start with a T-connection.
            if (MitterByParameters.IsAngle90(current.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
            {
                next.IsEndLeft = true;
            }
            else
            {
                next.IsTConnectionStart = true;
            }
        }
    }

    public void NextIsPerpendicularSetCurrent<T>(T current, T next)
        where T : ProfileSegment
    {
        if (setLeftRightInPerpendicularJoins)
        {
            // This test is inverted compared with the other method: a pitch on next that is not 90
            // degrees marks current's right end.
            if (!MitterByParameters.IsAngle90(next.GetRealPitch(_rotateBySlope, _bottomToTopDirection), _bottom))
            {
                current.IsEndRight = true;
            }
            else
            {
                current.IsTConnectionEnd = true;
            }
        }
    }
}
