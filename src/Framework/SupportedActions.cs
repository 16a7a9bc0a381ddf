using System;
using System.Collections.Generic;

namespace PELDEBEX.Client.Framework
{
    /// <summary>
    /// The actions a module supports, by key; BaseUserControl and BaseForm keep one each.
    /// </summary>
    internal sealed class SupportedActions
    {
        private readonly Dictionary<string, ActionModuleHandler> handlers = new Dictionary<string, ActionModuleHandler>();

        /// <summary>
        /// Registers handler under key; when returnsResult is false, performing the action returns null.
        /// </summary>
        public void Add(string key, ActionModuleHandler handler, bool returnsResult)
        {
            handlers[key] = returnsResult ? handler : (k, sender, e) => { handler(k, sender, e); return null; };
        }

        public EventArgs Perform(string key, object sender, EventArgs e)
        {
            return handlers[key](key, sender, e);
        }
    }
}
