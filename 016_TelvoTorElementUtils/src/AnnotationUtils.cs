using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace TelvoTor.ElementUtils
{
    public static class AnnotationUtils
    {
        /// <summary>A glyph is about this share of the text size wide.</summary>
        private const double CharacterWidthRatio = 0.7;

        /// <summary>Text size (on paper, in feet) when the note's type does not give one: 2.5 mm.</summary>
        private const double DefaultTextSize = 2.5 / 304.8;

        public static AnnotationSymbol NewAnnotationSymbol(Document document, XYZ point, AnnotationSymbolType symbolType, View view)
        {
            return (AnnotationSymbol)document.Create.NewFamilyInstance(point, symbolType, view);
        }

        /// <summary>Makes the note as wide as its longest line.</summary>
        public static void FixWidthToFit(TextNote textNote)
        {
            var size = textNote.TextNoteType?.LookupParameter("Text Size")?.AsDouble() ?? 0;
            var longest = (textNote.Text ?? "").Split('\r', '\n').Max(l => l.Length);
            textNote.Width = Math.Max(1, longest) * (size > 0 ? size : DefaultTextSize) * CharacterWidthRatio;
        }
    }
}
