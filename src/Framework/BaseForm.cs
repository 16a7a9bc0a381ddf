using System;
using System.Windows.Forms;

namespace PELDEBEX.Client.Framework
{
    /// <summary>
    /// A module that is a window.
    /// </summary>
    public class BaseForm : Form, IModule
    {
        private readonly SupportedActions actions = new SupportedActions();

        public event ActionModuleHandler SupportedEventRaised;

        /// <summary>
        /// Registers the module's actions; an override calls the base first.
        /// </summary>
        public virtual void RegisterHandlers()
        {
        }

        protected void AddSupportedAction(string key, ActionModuleHandler handler)
        {
            // Without a flag the action is registered as returning a result.
            actions.Add(key, handler, true);
        }

        protected void AddSupportedAction(string key, ActionModuleHandler handler, bool returnsResult)
        {
            actions.Add(key, handler, returnsResult);
        }

        public EventArgs PerformAction(string key, object sender, EventArgs e)
        {
            return actions.Perform(key, sender, e);
        }

        /// <summary>
        /// Raising with no subscribers does nothing; any result the handler returns is dropped.
        /// </summary>
        protected void RaiseSupportedEvent(string key, object sender, EventArgs e)
        {
            // With no subscribers the event is null, so the call is skipped.
            if (SupportedEventRaised != null)
                SupportedEventRaised(key, sender, e);
        }
    }
}
