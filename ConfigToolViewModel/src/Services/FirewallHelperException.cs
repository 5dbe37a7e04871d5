/*
 * Exception subclass that only forwards its message to the base Exception.
 */
using System;

namespace ConfigToolViewModel.Services
{
    public class FirewallHelperException : Exception
    {
        public FirewallHelperException(string message)
            : base(message)
        {
        }
    }
}
