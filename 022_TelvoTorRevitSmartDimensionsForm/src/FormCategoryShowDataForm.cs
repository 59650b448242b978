/*
 * Forwards a wall-dimensioning request to GetWallEndsOrConnectingWallsOuterFaces, rearranging its
 * arguments on the way.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace TelvoTor.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm : System.Windows.Forms.Form
    {
        private void CollectWallEndsOrConnectingWallsOuterFaces(Wall theOneWall, List<Wall> joinedWalls, DimensionedElement dimTheOneWall, XYZ oneStart,
                List<DimensionedElement> dimensionElements,
                Line myLine, XYZ oneEnd, List<Wall> masterWalls)
        {
            // oneStart moves to follow myLine here. Since dimensionElements goes by ref, a list
            // the callee assigns reaches only this local; the caller sees just changes to its own
            // list.
            GetWallEndsOrConnectingWallsOuterFaces(theOneWall, joinedWalls, dimTheOneWall, ref dimensionElements, myLine, oneStart, oneEnd, masterWalls);

        }
    }
}
