namespace TelvoTor.Global
{
    /// <summary>Whether a form blocks the host while it is open.</summary>
    public enum FormDialogType
    {
        Modal,
        Non_Modal,
    }
}
