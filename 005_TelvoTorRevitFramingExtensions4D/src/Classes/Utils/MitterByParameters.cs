using System;

namespace TelvoTor.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>Mitre decisions taken from the segments' pitches.</summary>
public static class MitterByParameters
{
    private const double AngleTolerance = 1e-6;

    /// <summary>
    /// Whether a pitch, in degrees, is a right angle: +90 (rising) for a top profile, -90
    /// (falling) for a bottom one.
    /// </summary>
    public static bool IsAngle90(double pitch, bool bottom)
    {
        return Math.Abs(pitch - (bottom ? -90 : 90)) < AngleTolerance;
    }
}
