using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.Client.Framework.Attributes;

namespace PELDEBEX.Client.Framework
{
    /// <summary>
    /// The modules the program knows, by the name in their Module attribute.
    /// </summary>
    public sealed class ModuleInfoCollection
    {
        private static readonly ModuleInfoCollection instance = new ModuleInfoCollection();

        private readonly Dictionary<string, ModuleInfo> modules = new Dictionary<string, ModuleInfo>();

        public static ModuleInfoCollection InstanceOf()
        {
            return instance;
        }

        public ModuleInfo this[string name]
        {
            get { return modules[name]; }
        }

        /// <summary>
        /// Registers a module class under the name in its Module attribute.
        /// </summary>
        public void Register(Type moduleType)
        {
            ModuleAttribute attribute = (ModuleAttribute)Attribute.GetCustomAttribute(moduleType, typeof(ModuleAttribute));
            modules[attribute.Name] = new ModuleInfo(moduleType, attribute);
        }
    }

    /// <summary>
    /// A registered module class.
    /// </summary>
    public sealed class ModuleInfo
    {
        private readonly Type type;
        private readonly ModuleAttribute attribute;
        private IModule instance;

        internal ModuleInfo(Type type, ModuleAttribute attribute)
        {
            this.type = type;
            this.attribute = attribute;
        }

        /// <summary>
        /// Creates the module; with addToParent it is added to parent's controls, otherwise the caller
        /// places it.
        /// </summary>
        public IModule CreateModule(Control parent, bool addToParent)
        {
            if (attribute.AllowMultipleInstances || instance == null)
                instance = (IModule)Activator.CreateInstance(type);
            if (addToParent)
                parent.Controls.Add((Control)instance);
            return instance;
        }
    }
}
