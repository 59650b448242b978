/*
 * Creates a text note in a view and sets its alignment; a null note type passes InvalidElementId
 * as the type id.
 */
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    public static class TextNoteUtils
    {
        public static TextNote NewTextNote(Document document, View view, XYZ point, TextAlignFlags align, string text, TextNoteType textNoteType)
        {
            var textNote = TextNote.Create(document, view.Id, point, text, textNoteType?.Id ?? ElementId.InvalidElementId);
            textNote.Alignment = align;
            return textNote;
        }
    }
}
