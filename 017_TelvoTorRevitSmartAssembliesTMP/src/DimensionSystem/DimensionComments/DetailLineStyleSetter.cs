/*
 * Sets a detail curve's line style by name, using a style list that is read from the document on
 * first use and then kept for later calls.
 */
using TelvoTor.ElementUtils;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TelvoTor.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments
{
    public class DetailLineStyleSetter : IDetailLineStyleSetter
    {
        private Document _doc;
        private List<GraphicsStyle> _lineStyles;
        /// <summary>
        /// Clase que cambia el estilo de las líneas de detalle al estilo de línea indicado
        /// </summary>
        /// <param name="doc">Documento actual de Revit</param>
        public DetailLineStyleSetter(Document doc)
        {
            _doc = doc;
        }

        private List<GraphicsStyle> LineStyles
        {
            get
            {
                // The list is built once and reused; setting it to null makes the next read load
                // it again.
                if (_lineStyles == null)
                {
                    _lineStyles = GetLineStyles();
                }
                return _lineStyles;
            }

            set { _lineStyles = value; }
        }

        private List<GraphicsStyle> GetLineStyles()
        {
            return CollectorUtils.GetLineStyles(_doc);
        }

        public void SetDetailLineStyleIfNeeded(DetailCurve line, string lineStyleName)
        {
            if (line != null)
            {
                // The name must match exactly, and the first matching style is used.
                GraphicsStyle lineStyle = LineStyles.Find(x => x.Name == lineStyleName);
                // The curve keeps its style if the name is unknown or the style is not among the
                // curve's allowed style ids.
                if (lineStyle != null) 
                    if (line.GetLineStyleIds().Contains(lineStyle.Id)) 
                        line.LineStyle = lineStyle;
            }
        }
    }
}
