using System;

namespace PELDEBEX.Client.Framework
{
    /// <summary>
    /// Handles the action or event sent under key.
    /// </summary>
    public delegate EventArgs ActionModuleHandler(string key, object sender, EventArgs e);

    /// <summary>
    /// A part of the client that the host drives by action keys and that reports back by event keys.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Raised with the event's key, sender and arguments for each event the module reports.
        /// </summary>
        event ActionModuleHandler SupportedEventRaised;

        EventArgs PerformAction(string key, object sender, EventArgs e);
    }
}
