using TelvoTor.WorkshopDrawings.TextNote;
using TelvoTor.WorkshopDrawings.TextNote.TextNoteFormula;

namespace TelvoTor.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
	/// <summary>
	/// Настройки для <seealso cref="AnnotationTextNote"/>
	/// </summary>
	public class MainTextNoteSettings
	{
		/// <summary>
		/// Форматирование <seealso cref="AnnotationTextNote"/>
		/// </summary>
		private TextNoteFormula _formula;

		/// <summary>
		/// Форматирование <seealso cref="AnnotationTextNote"/>
		/// </summary>
		public TextNoteFormula Formula
		{
			get => _formula;
			set
			{
				_formula = value;
				// Every assigned formula is synchronized right away, so the getter returns it with
				// selections already matching availability. A null value is stored as is and skips
				// synchronization.
				_formula?.SynchronizeSelectedWithAvailabale();
			}
		}

		/// <summary>
		/// Доп. настройки для <seealso cref="AnnotationTextNote"/>
		/// </summary>
		public TextNoteGeneralSettings TextNoteSettings { get; set; }
	}
}
