/*
 * Builds the application's top-level state and runs the startup checks. The constructor creates
 * the logger, logs the installed product name from the registry and records whether the process is
 * elevated. It then wires five commands to one DeviceNetworkViewModel and initializes that view
 * model with them and the logger. Init, called afterwards, logs firewall, antivirus and
 * firewall-rule findings, discovers devices, and pushes the latest local firmware package to each
 * discovered device that lacks it. Dispose hands off to the device view model.
 */
using ConfigToolViewModel.Command;
using ConfigToolViewModel.Interfaces;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;
using Microsoft.Win32;
using PritaTor.Instrumentation.NET;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ConfigToolViewModel
{
    public class MainViewModel : IDisposable
    {
        public DeviceNetworkViewModel DeviceNetworkViewModel { get; set; }
        public bool HasAdminRights { get; set; }
        public ILoggerViewModel Logger { get; set; }
        private readonly SecurityServices securityServices;

        public MainViewModel()
        {
            Logger = new LoggerViewModel();

            // log installer state
            string openViewInstallerName = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\PritaTor\OpenView\1.0", "ProductName", "");
            // Registry.GetValue returns null when the key is missing and the empty default when
            // the value is missing, and IsNullOrEmpty treats both as not found. The first key
            // takes precedence over the SDK key.
            string openViewSDKInstallerName = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\PritaTor\OpenView SDK\1.0", "ProductName", "");
            if (string.IsNullOrEmpty(openViewInstallerName))
            {
                if (string.IsNullOrEmpty(openViewSDKInstallerName))
                {
                    Logger.AppendEntry("Installer not found.", LogEntryModel.LogSeverity.WARN);
                }
                else
                {
                    Logger.AppendEntry(openViewSDKInstallerName, LogEntryModel.LogSeverity.INFO);
                }
            }
            else
            {
                Logger.AppendEntry(openViewInstallerName, LogEntryModel.LogSeverity.INFO);
            }

            securityServices = new SecurityServices();

            // A missing elevation is only logged as a warning, and startup carries on.
            HasAdminRights = AdminUtilities.HasAdminRights();
            if(!HasAdminRights)
            {
                Logger.AppendEntry("Configuration Tool was not started with administrator rights.", LogEntryModel.LogSeverity.WARN);
            }

            DeviceNetworkViewModel = new DeviceNetworkViewModel();

            ApplyCommand ac = new ApplyCommand();
            TestCommand tc = new TestCommand();
            SaveCommand sc = new SaveCommand();
            CloseCommand cc = new CloseCommand();
            DetectCommand de = new DetectCommand();

            // All five commands hold the same view model instance.
            ac.DeviceNetworkViewModel = DeviceNetworkViewModel;
            tc.DeviceNetworkViewModel = DeviceNetworkViewModel;
            sc.DeviceNetworkViewModel = DeviceNetworkViewModel;
            cc.DeviceNetworkViewModel = DeviceNetworkViewModel;
            de.DeviceNetworkViewModel = DeviceNetworkViewModel;

            // Runs in the constructor so that Logger is set on the device view model before Init
            // starts discovery.
            DeviceNetworkViewModel.Init(tc, ac, sc, cc, de, Logger);
        }

        /// <summary>
        /// Must follow construction. Discovery runs first so ConnectedDevices is filled before the
        /// package check. A device is updated only when HasPackage reports it lacks the package,
        /// and a failed update is logged inside UpdatePackage without stopping the loop.
        /// </summary>
        public void Init()
        {
            LogNetworkStatus();
            DeviceNetworkViewModel.DiscoverAllDevices();
            IFirmwarePackage localPackage = InstrumentationServices.FindLastFirmwarePackage();
            foreach (NetworkAdapterModel nam in DeviceNetworkViewModel.ConnectedDevices.Keys)
            {
                foreach (DeviceModel dev in DeviceNetworkViewModel.ConnectedDevices[nam])
                {
                    if (!dev.Device.HasPackage(localPackage))
                    {
                        DeviceNetworkViewModel.UpdatePackage(dev, localPackage);
                    }
                }
            }
        }

        private void LogNetworkStatus()
        {
            LogFirewallState();
            LogAntiviruses();
            LogFirewallRules();
        }

        /// <summary>
        /// A disabled firewall is logged as GOOD and an enabled one as WARN.
        /// </summary>
        private void LogFirewallState()
        {
            // Log firewall state
            if (!securityServices.IsFirewallEnabled)
            {
                Logger.AppendEntry("Windows firewall is disabled", LogEntryModel.LogSeverity.GOOD);
            }
            else
            {
                Logger.AppendEntry("Windows firewall is activated", LogEntryModel.LogSeverity.WARN);
            }
        }

        /// <summary>
        /// Each running antivirus, enabled antispyware and enabled firewall product gets its own
        /// WARN entry. Nothing is logged when the lists are empty.
        /// </summary>
        private void LogAntiviruses()
        {
            // LOG Antivirus/Firewall/Antispywares
            foreach (string av in securityServices.GetRunningAntiviruses())
            {
                Logger.AppendEntry("Antivirus detected=\"" + av + "\"", LogEntryModel.LogSeverity.WARN);
            }

            foreach (string av in securityServices.GetEnabledRunningAntiSpywares())
            {
                Logger.AppendEntry("AntiSpyware detected=\"" + av + "\"", LogEntryModel.LogSeverity.WARN);
            }

            foreach (string av in securityServices.GetEnabledRunningFirewalls())
            {
                Logger.AppendEntry("Firewall detected=\"" + av + "\"", LogEntryModel.LogSeverity.WARN);
            }
        }

        private void LogFirewallRules()
        {
            LogMinozaFirewallRules();
            LogProcessFirewallRules();
        }

        /// <summary>
        /// Logs how many firewall rules carry the fixed name, as GOOD when at least one exists and
        /// WARN when none does. Each disabled rule among them adds a separate WARN, so two disabled
        /// rules give two warnings.
        /// </summary>
        private void LogMinozaFirewallRules()
        {
            string olyFirewallName = "Minoza OpenView";
            List<FirewallRule> ruleList = securityServices.FindFirewallRules(olyFirewallName);
            LogEntryModel.LogSeverity severity = LogEntryModel.LogSeverity.WARN;
            if (ruleList.Count > 0)
            {
                severity = LogEntryModel.LogSeverity.GOOD;
            }

            Logger.AppendEntry("Found " + ruleList.Count.ToString() + " rule(s) with the name \"" + olyFirewallName + "\"", severity);
            foreach (FirewallRule fr in ruleList)
            {
                if (!fr.isEnabled)
                {
                    Logger.AppendEntry("One of the firewall rule named \"" + olyFirewallName + "\" is disabled.", LogEntryModel.LogSeverity.WARN);
                }
            }
        }

        /// <summary>
        /// Looks up rules by the current process name and counts only those whose action is Block.
        /// Other rules are ignored, and nothing is logged when the count is zero.
        /// </summary>
        private void LogProcessFirewallRules()
        {
            string processName = Process.GetCurrentProcess().ProcessName;
            int ruleBlockCount = 0;
            List<FirewallRule> ruleListBlockingProcess = securityServices.FindFirewallRules(processName);
            foreach (FirewallRule fr in ruleListBlockingProcess)
            {
                if (fr.action == FirewallRule.Action.Block)
                {
                    ++ruleBlockCount;
                }
            }
            if (ruleBlockCount > 0)
            {
                Logger.AppendEntry("Found " + ruleBlockCount.ToString() + " rule(s) that blocks the process \"" + processName + "\"", LogEntryModel.LogSeverity.WARN);
            }
        }

        /// <summary>
        /// Disposing the devices is delegated to DeviceNetworkViewModel.
        /// </summary>
        public void Dispose()
        {
            DeviceNetworkViewModel.Dispose();
        }
    }
}
