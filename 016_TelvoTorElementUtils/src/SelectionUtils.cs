/*
 * Reads, clears and sets the active selection and runs interactive picks, turning the user's
 * cancel, which the pick calls raise as OperationCanceledException, into a false result or a
 * cancelled flag instead of an exception.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace TelvoTor.ElementUtils
{
    public static class SelectionUtils
    {
        public static void ClearSelection(UIDocument uiDocument)
        {
            uiDocument.Selection.SetElementIds(new List<ElementId>());
        }

        public static List<Element> GetSelectionElements(UIDocument uiDocument)
        {
            // Ids whose element the document no longer returns are dropped.
            return uiDocument.Selection.GetElementIds().Select(uiDocument.Document.GetElement).Where(e => e != null).ToList();
        }

        /// <summary>Lets the user select elements with a window; false when the user cancels.</summary>
        public static bool WindowSelect(UIDocument uiDocument, string prompt)
        {
            try
            {
                var picked = uiDocument.Selection.PickElementsByRectangle(prompt);
                // The picked elements replace the current selection, even when none were picked.
                uiDocument.Selection.SetElementIds(picked.Select(e => e.Id).ToList());
                return picked.Count > 0;
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return false;
            }
        }

        /// <summary>One element the user picks; null and cancelled true when the user cancels.</summary>
        public static Element PromptUserToSelectInModel(UIApplication uiApp, ObjectType objectType, ISelectionFilter filter, string prompt, ref bool cancelled)
        {
            try
            {
                // The filter decides what may be picked; the reference's element is looked up in
                // the active document.
                var reference = uiApp.ActiveUIDocument.Selection.PickObject(objectType, filter, prompt);
                cancelled = false;
                return uiApp.ActiveUIDocument.Document.GetElement(reference.ElementId);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // Any exception other than a cancel passes through with cancelled unchanged.
                cancelled = true;
                return null;
            }
        }
    }
}
