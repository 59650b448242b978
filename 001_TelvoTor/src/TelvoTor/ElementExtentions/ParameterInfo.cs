using System;

namespace TelvoTor.ElementExtentions
{
    /// <summary>
    /// A parameter of an element as the tools list it: its name and the value read from it.
    /// </summary>
    [Serializable]
    public class ParameterInfo
    {
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
