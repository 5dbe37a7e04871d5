/*
 * Reports whether the current Windows identity belongs to the built-in Administrators role,
 * disposing the identity after the check.
 */
using System;
using System.Security.Principal;

namespace ConfigToolViewModel.Services
{
    public static class AdminUtilities
    {
        public static Boolean HasAdminRights()
        {
            bool isProcessElevated = false;
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                isProcessElevated = new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
            return isProcessElevated;
        }
    }
}
