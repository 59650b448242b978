using System;
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils;

/// <summary>
/// Тип слоя стены
/// </summary>
public enum LayerType {
    /// <summary>
    /// Zero is the default, so an unassigned LayerType reads as Undifiend.
    /// </summary>
    Undifiend = 0,
    Top = 1,
    Bottom = 2,
    Interior = 3,
    Exterior = 4,
    Side = 5
}


/// <summary>
/// Linear orientation of rebar
/// </summary>
public enum RebarOrientation {
    /// <summary>
    /// No explicit values, so Horizontal is 0 and is the default; reordering changes stored
    /// numbers.
    /// </summary>
    Horizontal,
    Vertical,
    None
}

/// <summary>
/// Тип балки в крыше
/// </summary>
[Flags]
public enum RoofBeamType {
    /// <summary>
    /// Flags combine by bitwise OR, so one beam can hold several kinds; Undefined is zero and means
    /// no bit is set.
    /// </summary>
    Undefined = 0,      //не определен
    Rafter = 1 << 0,    //рабочая стропила, скат, коньковая балка
    Hip = 1 << 1,       //вальмовая
    Valley = 1 << 2,    //ендова
    Ridge = 1 << 3,     //коньковая
    /// <summary>
    /// Each kind owns one bit, so a new kind needs the next free power of two, here 1 &lt;&lt; 7.
    /// </summary>
    Trimer = 1 << 4,    //тример.
    Girder = 1 << 5,    //Мауэрлат
    Sleeper = 1 << 6    //Подкос
}

/// <summary>
/// Value type: copies made by assignment or passing do not share field changes.
/// </summary>
public struct ShiftDimensionLineItem {
    /// <summary>Direction of dimension line</summary>
    public XYZ _dimVec;
    
    /// <summary>Plane of dimension line</summary>
    public Plane _dimPlane;
    
    /// <summary>Distance between dimension line and dimension element</summary>
    public XYZ _elementToDimVec;
    
    /// <summary>Shift vector dimension line.</summary>
    public XYZ _shiftVec;
    
    /// <summary>Distance for shifting dimension line.</summary>
    public double _distanceToShift;
    
    /// <summary>Current need offset between elements.</summary>
    public double _realOffset;
    
    ///<summary>Need offset between elements</summary>
    public double _neededOffset;
}
