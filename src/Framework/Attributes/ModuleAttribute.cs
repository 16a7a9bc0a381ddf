using System;

namespace PELDEBEX.Client.Framework.Attributes
{
    /// <summary>
    /// Names a module class, so that ModuleInfoCollection can create it by that name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleAttribute : Attribute
    {
        public ModuleAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// When false, every request for the module after the first returns the instance already created.
        /// </summary>
        public bool AllowMultipleInstances { get; set; }
    }
}
