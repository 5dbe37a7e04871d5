/*
 * Reports the firewall, antivirus and antispyware state of the local machine, and adds programs to
 * the firewall's list of authorized applications. The constructor tries once to create the
 * firewall manager COM object and stores it in fwMgr. The installed, enabled and exceptions checks
 * all read its current profile through that field. GrantAuthorization and HasAuthorization build
 * on those checks and on GetAuthorizedAppPaths. The antivirus, antispyware and firewall product
 * lists each run a WMI query against this machine's SecurityCenter namespace, while
 * FindFirewallRules creates a separate policy object on each call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Management;

namespace ConfigToolViewModel.Services
{
    /// <summary>
    /// Wraps the Windows firewall COM objects and the WMI SecurityCenter queries.
    /// </summary>
    public class SecurityServices
    {
        /// <summary>
        /// Set only in the constructor, and null when the firewall manager could not be created;
        /// every other firewall member reaches the profile through this field.
        /// </summary>
        private NetFwTypeLib.INetFwMgr fwMgr;

        /// <summary>
        /// WMI scope built from the local machine name, so a machine named PC1 gives
        /// \\PC1\root\SecurityCenter; the three product queries share it.
        /// </summary>
        private string wmipathstr = @"\\" + Environment.MachineName + @"\root\SecurityCenter";

        public SecurityServices()
        {
            // Passing false returns null instead of throwing when the ProgID is not registered;
            // every later member treats a null fwMgr as no firewall installed.
            var tNetFwMgr = Type.GetTypeFromProgID("HNetCfg.FwMgr", false);
            fwMgr = null;
            if (tNetFwMgr != null)
            {
                try
                {
                    // Each exception type caught below is swallowed and leaves fwMgr null, so
                    // construction still succeeds; any other exception type propagates out of the
                    // constructor.
                    fwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(tNetFwMgr);
                }
                catch (ArgumentException) { }
                catch (NotSupportedException) { }
                catch (System.Reflection.TargetInvocationException) { }
                catch (MissingMethodException) { }
                catch (MethodAccessException) { }
                catch (MemberAccessException) { }
                catch (System.Runtime.InteropServices.InvalidComObjectException) { }
                catch (System.Runtime.InteropServices.COMException) { }
                catch (TypeLoadException) { }
            }
        }

        public bool IsFirewallInstalled
        {
            get
            {
                // True only when the manager, its local policy and its current profile are all
                // non-null. The COM properties are read again on each access, so the answer
                // reflects the profile at the moment of the call.
                if (fwMgr != null &&
                    fwMgr.LocalPolicy != null &&
                    fwMgr.LocalPolicy.CurrentProfile != null)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsFirewallEnabled
        {
            get
            {
                // IsFirewallInstalled is evaluated first, and && short-circuits, so the profile
                // chain is never dereferenced when any link in it is null.
                if (IsFirewallInstalled &&
                    fwMgr.LocalPolicy.CurrentProfile.FirewallEnabled)
                {
                    return true;
                }
                return false;
            }
        }

        private bool AppAuthorizationsAllowed
        {
            get
            {
                // True when the current profile permits exceptions; GrantAuthorization refuses to
                // add an entry when this is false.
                if (IsFirewallInstalled &&
                    !fwMgr.LocalPolicy.CurrentProfile.ExceptionsNotAllowed)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Adds the executable to the current profile's authorized applications, and does nothing
        /// if its path is already listed.
        /// </summary>
        public void GrantAuthorization(string applicationFullPath, string appName)
        {
            // All argument checks run before any firewall access, so a bad path throws
            // ArgumentException or FileNotFoundException even on a machine with no firewall
            // manager.
            if (applicationFullPath == null)
            {
                throw new ArgumentNullException("applicationFullPath");
            }
            if (appName == null)
            {
                throw new ArgumentNullException("appName");
            }
            // Trimming first means a whitespace-only value such as "   " has length 0 and is
            // rejected like an empty one.
            if (applicationFullPath.Trim().Length == 0)
            {
                throw new ArgumentException("applicationFullPath must not be blank");
            }
            if (appName.Trim().Length == 0)
            {
                throw new ArgumentException("appName must not be blank");
            }
            if (applicationFullPath.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                throw new ArgumentException("applicationFullPath must not contain invalid path characters");
            }
            if (!Path.IsPathRooted(applicationFullPath))
            {
                throw new ArgumentException("applicationFullPath is not an absolute path");
            }
            if (!File.Exists(applicationFullPath))
            {
                throw new FileNotFoundException("File process does not exist", applicationFullPath);
            }
            if (!IsFirewallInstalled)
            {
                throw new FirewallHelperException("Cannot grant authorization: Firewall is not installed.");
            }
            if (!AppAuthorizationsAllowed)
            {
                throw new FirewallHelperException("Application exemptions are not allowed.");
            }
            // HasAuthorization repeats the same path checks and compares paths without regard to
            // case, so C:\App\x.exe and c:\app\X.EXE count as one entry and no duplicate is added.
            if (!HasAuthorization(applicationFullPath))
            {
                // The authorized-application object is created from its own ProgID and guarded by
                // the same swallowed exceptions, so any failure to create it ends with
                // appReference still null.
                Type tnetFwAuthApp = Type.GetTypeFromProgID("HNetCfg.FwAuthorizedApplication", false);
                NetFwTypeLib.INetFwAuthorizedApplication appReference = null;
                if (tnetFwAuthApp != null)
                {
                    try
                    {
                        appReference = (NetFwTypeLib.INetFwAuthorizedApplication)
                            Activator.CreateInstance(tnetFwAuthApp);
                    }
                    catch (ArgumentException) { }
                    catch (NotSupportedException) { }
                    catch (System.Reflection.TargetInvocationException) { }
                    catch (MissingMethodException) { }
                    catch (MethodAccessException) { }
                    catch (MemberAccessException) { }
                    catch (System.Runtime.InteropServices.InvalidComObjectException) { }
                    catch (System.Runtime.InteropServices.COMException) { }
                    catch (TypeLoadException) { }
                }
                if (appReference == null)
                {
                    throw new FirewallHelperException(
                        "Could not grant authorization: can't " +
                        "create INetFwAuthorizedApplication instance.");
                }
                // The name and image path must be set before Add, since the profile receives the
                // object as it stands at that call.
                appReference.Name = appName;
                appReference.ProcessImageFileName = applicationFullPath;
                fwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(appReference);
            }
        }

        public bool HasAuthorization(string applicationFullPath)
        {
            if (applicationFullPath == null)
            {
                throw new ArgumentNullException("applicationFullPath");
            }
            if (applicationFullPath.Trim().Length == 0)
            {
                throw new ArgumentException("applicationFullPath must not be blank");
            }
            if (applicationFullPath.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                throw new ArgumentException("applicationFullPath must not contain invalid path characters");
            }
            if (!Path.IsPathRooted(applicationFullPath))
            {
                throw new ArgumentException("applicationFullPath is not an absolute path");
            }
            if (!File.Exists(applicationFullPath))
            {
                throw new FileNotFoundException("File does not exist.", applicationFullPath);
            }
            if (!IsFirewallInstalled)
            {
                throw new FirewallHelperException("Cannot remove authorization: Firewall is not installed.");
            }
            // The paths come back as a plain list of strings, so each call reads the profile
            // afresh through GetAuthorizedAppPaths.
            ICollection apps = GetAuthorizedAppPaths();
            foreach (string appPath in apps)
            {
                // Paths are compared without regard to case, as Windows file paths are.
                if (appPath.ToLower() == applicationFullPath.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        public ICollection GetAuthorizedAppPaths()
        {
            if (!IsFirewallInstalled)
            {
                throw new FirewallHelperException("Cannot remove authorization: Firewall is not installed.");
            }
            ArrayList list = new ArrayList();
            // The process image path of each authorized application is copied into a new
            // ArrayList, so later changes to the firewall do not alter the list returned here.
            foreach (NetFwTypeLib.INetFwAuthorizedApplication app
                in fwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications)
            {
                list.Add(app.ProcessImageFileName);
            }
            return list;
        }

        public List<string> GetRunningAntiviruses()
        {
            List<string> avList = new List<string>();
            // Both using blocks dispose the searcher and the result collection, even when the
            // query or a cast inside the loop throws.
            using (ManagementObjectSearcher wmiData = new ManagementObjectSearcher(wmipathstr, "SELECT * FROM AntivirusProduct"))
            using (ManagementObjectCollection results = wmiData.Get())
            {
                // The (string) cast gives null for a product whose displayName is null, and that
                // null is added to the list as it is.
                foreach (ManagementObject virusChecker in results)
                {
                    // The WMI object for each installed product has a displayName property; this
                    // query does not filter on whether the product is enabled.
                    avList.Add((string)virusChecker["displayName"]);
                }
            }
            return avList;
        }

        public List<string> GetEnabledRunningAntiSpywares()
        {
            List<string> asSoftList = new List<string>();
            using (ManagementObjectSearcher wmiData = new ManagementObjectSearcher(wmipathstr, "SELECT * FROM AntiSpywareProduct"))
            using (ManagementObjectCollection results = wmiData.Get())
            {
                foreach (ManagementObject checker in results)
                {
                    // The cast throws if productEnabled is absent or is not a boolean on this WMI
                    // provider.
                    if ((bool)checker["productEnabled"])
                    {
                        asSoftList.Add((string)checker["displayName"]);
                    }
                }
            }
            return asSoftList;
        }

        public List<string> GetEnabledRunningFirewalls()
        {
            List<string> fwList = new List<string>();
            // This has the same shape as the antispyware query, but the flag it reads is named
            // enabled; the cast throws in the same way if the flag is absent or is not a boolean.
            using (ManagementObjectSearcher wmiData = new ManagementObjectSearcher(wmipathstr, "SELECT * FROM FirewallProduct"))
            using (ManagementObjectCollection results = wmiData.Get())
            {
                foreach (ManagementObject fw in results)
                {
                    if ((bool)fw["enabled"])
                    {
                        fwList.Add((string)fw["displayName"]);
                    }
                }
            }
            return fwList;
        }

        public List<FirewallRule> FindFirewallRules(string name)
        {
            // A new policy object is created on every call, and nothing here catches exceptions,
            // so a failure to create it or to enumerate the rules reaches the caller.
            Type type = Type.GetTypeFromProgID("HNetCfg.FwPolicy2");
            NetFwTypeLib.INetFwPolicy2 fwPolicy2 = (NetFwTypeLib.INetFwPolicy2)Activator.CreateInstance(type);
            List<FirewallRule> rules = new List<FirewallRule>();
            foreach (NetFwTypeLib.INetFwRule rule in fwPolicy2.Rules)
            {
                var itemName = rule.Name;
                // Matches on a substring that is case-sensitive, so a name shared by several rules
                // returns all of them.
                if (itemName.Contains(name))
                {
                    // The enabled flag and the converted action are copied into each result. For
                    // example, searching for "Tool" returns FirewallRule("ConfigTool TCP", true,
                    // Allow) for an enabled allowing rule of that name.
                    bool isEnabled = rule.Enabled;
                    FirewallRule.Action action = ConvertFWAction(rule.Action);
                    rules.Add(new FirewallRule(itemName, isEnabled, action));
                }
            }
            return rules;
        }

        private FirewallRule.Action ConvertFWAction(NetFwTypeLib.NET_FW_ACTION_ src)
        {
            // Each of the three library actions maps to the FirewallRule action of the same
            // meaning.
            switch (src)
            {
                case NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_BLOCK:
                    return FirewallRule.Action.Block;
                case NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_ALLOW:
                    return FirewallRule.Action.Allow;
                case NetFwTypeLib.NET_FW_ACTION_.NET_FW_ACTION_MAX:
                    return FirewallRule.Action.Max;
                default:
                    // Unknown action values are reported as Block.
                    return FirewallRule.Action.Block;
            }
        }
    }
}
