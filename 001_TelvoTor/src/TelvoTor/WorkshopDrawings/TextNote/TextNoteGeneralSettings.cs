namespace TelvoTor.WorkshopDrawings.TextNote
{
    /// <summary>The further settings of a text note.</summary>
    public class TextNoteGeneralSettings
    {
    }
}
