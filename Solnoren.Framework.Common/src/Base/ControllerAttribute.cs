using System;

namespace Solnoren.Framework.Common.Base
{
    /// <summary>
    /// Names the server controller of a DacBase class: [Controller("name")].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ControllerAttribute : Attribute
    {
        public string Name { get; }

        public ControllerAttribute(string name)
        {
            Name = name;
        }
    }
}
