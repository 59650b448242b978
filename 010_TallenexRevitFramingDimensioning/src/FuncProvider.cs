/*
 * Adapts a delegate to IProvider<T>: every Provide call invokes the stored function again and
 * returns its result.
 */
using TelvoTor.Common.ValueProviders.Interfaces;
using System;

namespace Tallenex.Revit.FramingDimensioning.Common.Providers
{
    public class FuncProvider<T> : IProvider<T>
    {
        readonly Func<T> _itemProvider;
        public FuncProvider(Func<T> itemProvider)
        {
            _itemProvider = itemProvider;
        }

        public virtual T Provide() => _itemProvider.Invoke();
    }
}
