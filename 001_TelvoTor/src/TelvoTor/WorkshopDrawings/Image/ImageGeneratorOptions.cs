namespace TelvoTor.WorkshopDrawings.Image
{
    /// <summary>The rebar image settings, kept as XML.</summary>
    public class ImageGeneratorOptions
    {
    }
}
