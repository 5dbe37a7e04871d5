/*
 * Plain value type holding a rule's name, whether it is enabled, and a Block or Allow action, all
 * as public fields.
 */
using System;

namespace ConfigToolViewModel.Services
{
    public struct FirewallRule
    {
        public enum Action
        {
            Block,
            Allow,
            Max
        }

        public string name;
        public bool isEnabled;
        public Action action;

        public FirewallRule(string name, bool isEnabled, Action action)
        {
            this.name = name;
            this.isEnabled = isEnabled;
            this.action = action;
        }
    }
}
