/*
 * Kinds of CNC elements; none is zero, so it is the default value.
 */
namespace TelvoTor.ElementUtils.StorageClasses;

public enum CNCElementType {
    none,
    chord,
    web,
    plate,
    hole,
    stud,
    log,
    frameBeam, 
    detail,
    panel,
    sheathing,
}
