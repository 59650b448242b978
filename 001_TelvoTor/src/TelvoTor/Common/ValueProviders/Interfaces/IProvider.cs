namespace TelvoTor.Common.ValueProviders.Interfaces
{
    /// <summary>Hands out a value of type T.</summary>
    public interface IProvider<T>
    {
        T Provide();
    }
}
