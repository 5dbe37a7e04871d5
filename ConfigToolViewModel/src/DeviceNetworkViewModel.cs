/*
 * Finds the up network adapters, discovers the devices reachable on each, logs link and ping
 * checks, and exposes the results for binding. DiscoverAllDevices drives the sequence. It rebuilds
 * Adapters through the shared address resolver and builds a fresh adapter-to-devices map. It then
 * copies names, models and master flags from the previous map by serial number, and picks the
 * adapter with the most devices as ActiveAdapter, whose setter refills ActiveDevices. Init must
 * run first, since discovery, package updates and the adapter models all use Logger.
 * Property-change events and edits to ActiveDevices are posted through UIDispatcher.
 */
using ConfigToolViewModel.Interfaces;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;
using PritaTor.Instrumentation.NET;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Input;

namespace ConfigToolViewModel
{
    public class DeviceNetworkViewModel : INotifyPropertyChanged, IDisposable
    {
        #region variable

        /// <summary>
        /// NetworkInterface.Speed is in bits per second, so this is the 1 Gbps threshold for the
        /// link-speed checks in GetAllConnectedDevices.
        /// </summary>
        private readonly uint oneGbps = 1000000000;

        private string actionInProgress;
        private bool isActionInProgress;
        /// <summary>
        /// Set to 10, 25, 75 and 100 during discovery, then reset to 0 at the end.
        /// </summary>
        private int progressBarPercentage;

        /// <summary>
        /// Holds the devices found per adapter in the latest discovery. Only adapters with valid IP
        /// parameters and at least one discovered device get an entry. Keys match through
        /// NetworkAdapterComparer rather than by reference, so adapter models rebuilt at each
        /// discovery can find entries in the previous map.
        /// </summary>
        private Dictionary<NetworkAdapterModel, ObservableCollection<DeviceModel>> connectedDevices;
        private ObservableCollection<NetworkAdapterModel> adapters;
        /// <summary>
        /// Selects which entry of connectedDevices is mirrored into activeDevices.
        /// </summary>
        private NetworkAdapterModel activeAdapter;
        private ObservableCollection<DeviceModel> activeDevices;

        private IAddressResolver addressResolver;

        #endregion variable

        #region CTOR

        public DeviceNetworkViewModel()
        {
            // This map and the one built in GetAllConnectedDevices use the same comparer, so
            // lookups behave alike on the old and the new map.
            connectedDevices = new Dictionary<NetworkAdapterModel, ObservableCollection<DeviceModel>>(new NetworkAdapterComparer());
            adapters = new ObservableCollection<NetworkAdapterModel>();
            activeDevices = new ObservableCollection<DeviceModel>();

            // The candidate range is scanned again at every discovery, in GetAllAdapters. Every
            // adapter model built there shares this resolver.
            addressResolver = new AddressResolver(GetAdapterAllValidAddresses());
        }

        #endregion CTOR

        #region properties

        public ObservableCollection<DeviceModel> ActiveDevices
        {
            get { return activeDevices; }
            // A null assignment is ignored, so ActiveDevices stays non-null and
            // UpdateActiveDevices can clear it.
            set { if (value != null) { activeDevices = value; RaisePropertyChanged("ActiveDevices"); } }
        }

        public Dictionary<NetworkAdapterModel, ObservableCollection<DeviceModel>> ConnectedDevices
        { get { return connectedDevices; } set { connectedDevices = value; RaisePropertyChanged("ConnectedDevices"); } }

        public ObservableCollection<NetworkAdapterModel> Adapters
        { get { return adapters; } set { adapters = value; RaisePropertyChanged("Adapters"); } }

        public NetworkAdapterModel ActiveAdapter
        {
            get { return activeAdapter; }
            // Order matters: the adapter is stored and announced, and then ActiveDevices is
            // rebuilt from ConnectedDevices. ConnectedDevices must therefore already hold the new
            // discovery when this is set.
            set
            {
                activeAdapter = value;
                RaisePropertyChanged("ActiveAdapter");
                UpdateActiveDevices();
                RaisePropertyChanged("IsActionAvailableForDevices");
            }
        }

        /// <summary>
        /// Refills ActiveDevices with the list that ConnectedDevices holds for ActiveAdapter,
        /// keeping the same collection instance so bound views get Clear and Add notifications.
        /// When ActiveAdapter is null or has no entry, the list is left empty.
        /// </summary>
        public void UpdateActiveDevices()
        {
            UIDispatcher.Dispatch(delegate
            {
                this.ActiveDevices.Clear();
            });
            if (ActiveAdapter != null && connectedDevices.TryGetValue(ActiveAdapter, out ObservableCollection<DeviceModel> devModels))
            {
                for (int i = 0; i < devModels.Count; i++) { UIDispatcher.Dispatch(delegate { this.ActiveDevices.Add(devModels[i]); }); }
            }
        }

        public ICommand ApplyCommand { get; private set; }

        public ICommand TestCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public ICommand DetectCommand { get; private set; }

        public ILoggerViewModel Logger { get; set; }

        public int ProgressBarPercentage
        {
            get
            {
                return progressBarPercentage;
            }
            set
            {
                // Assigning the current value raises nothing; the same holds for the two setters
                // below.
                if (progressBarPercentage != value)
                {
                    progressBarPercentage = value;
                    RaisePropertyChanged("ProgressBarPercentage");
                }
            }
        }

        public String ActionNameInProgress
        {
            get
            {
                return actionInProgress;
            }
            set
            {
                if (actionInProgress != value)
                {
                    actionInProgress = value;
                    RaisePropertyChanged("ActionNameInProgress");
                }
            }
        }

        public Boolean IsActionInProgress
        {
            get
            {
                return isActionInProgress;
            }
            set
            {
                if (isActionInProgress != value)
                {
                    isActionInProgress = value;
                    RaisePropertyChanged("IsActionInProgress");
                }
            }
        }
        #endregion properties

        #region PublicMethod

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Wires the commands and logger and resets the progress state. Must be called before
        /// DiscoverAllDevices or UpdatePackage, which call Logger directly.
        /// </summary>
        public void Init(ICommand testCommand, ICommand applyCommand, ICommand saveCommand, ICommand closeCommand, ICommand detectCommand, ILoggerViewModel loggerViewModel)
        {
            this.ApplyCommand = applyCommand;
            this.TestCommand = testCommand;
            this.SaveCommand = saveCommand;
            this.CloseCommand = closeCommand;
            this.DetectCommand = detectCommand;
            this.ActionNameInProgress = "";
            this.IsActionInProgress = false;
            this.Logger = loggerViewModel;
            this.ProgressBarPercentage = 0;
        }

        /// <summary>
        /// Runs one full discovery on the calling thread and reports its steps through the three
        /// progress properties.
        /// </summary>
        public void DiscoverAllDevices()
        {
            IsActionInProgress = true;
            ActionNameInProgress = "Discovering devices...";
            ProgressBarPercentage = 10;
            // Adapters must be replaced before GetAllConnectedDevices runs, because that method
            // iterates the Adapters property rather than taking a list.
            Adapters = new ObservableCollection<NetworkAdapterModel>(GetAllAdapters());
            // When no adapter is up, this returns early and ConnectedDevices and ActiveAdapter
            // keep their previous values; the action and progress are reset first.
            if (Adapters.Count == 0)
            {
                Logger.AppendEntry("No network adapters found.", LogEntryModel.LogSeverity.ERROR);
                IsActionInProgress = false;
                ProgressBarPercentage = 0;
                return;
            }

            foreach (NetworkAdapterModel nam in Adapters)
            {
                nam.EnableAddressLog = true;
            }

            ProgressBarPercentage = 25;
            Dictionary<NetworkAdapterModel, ObservableCollection<DeviceModel>> newConnectedDevices = GetAllConnectedDevices();

            // assign previous new connected devices elements
            if (ConnectedDevices.Count == 0)
            {
                // On the first discovery there are no earlier values to carry over.
                ConnectedDevices = newConnectedDevices;
            }
            else
            {
                // Must run before the assignment below, because it reads the previous map through
                // ConnectedDevices to copy names, models and master flags onto the new device
                // models.
                AssignOldDeviceValues(newConnectedDevices);
                ConnectedDevices = newConnectedDevices;
            }

            ProgressBarPercentage = 75;

            // Assigned after ConnectedDevices so the setter fills ActiveDevices from the new map.
            ActiveAdapter = FindAdapterWithMostDevices();
            ProgressBarPercentage = 100;
            IsActionInProgress = false;
            ActionNameInProgress = "Discovering of devices completed.";
            // Progress drops back to 0 right after reaching 100, so a bound progress bar resets
            // when discovery finishes.
            ProgressBarPercentage = 0;
        }

        /// <summary>
        /// Downloads the given package to one device. Any exception is caught and logged as two
        /// ERROR entries, the context and then the exception message. The busy state is cleared on
        /// success and on failure alike.
        /// </summary>
        public void UpdatePackage(DeviceModel devModel, IFirmwarePackage localPackage)
        {
            IsActionInProgress = true;
            ActionNameInProgress = "Updating packages...";
            try
            {
                InstrumentationServices.DownloadPackage(devModel.Device, localPackage);
                Logger.AppendEntry("Updated package for device \"" + devModel.SerialNumber + "\".", LogEntryModel.LogSeverity.INFO);
            }
            catch (Exception e)
            {
                Logger.AppendEntry("Error while updating package for device \"" + devModel.SerialNumber + "\":", LogEntryModel.LogSeverity.ERROR);
                Logger.AppendEntry(e.Message, LogEntryModel.LogSeverity.ERROR);
            }

            ActionNameInProgress = "";
            IsActionInProgress = false;
        }

        /// <summary>
        /// Copies the underlying IDevice of each entry in ActiveDevices into a new list, in display
        /// order. The list is empty when no adapter is active.
        /// </summary>
        public List<IDevice> GetActiveDevices()
        {
            List<IDevice> devices = new List<IDevice>();
            foreach (DeviceModel deviceModel in ActiveDevices)
            {
                devices.Add(deviceModel.Device);
            }
            return devices;
        }

        #endregion PublicMethod

        #region PrivateMethod

        private List<NetworkAdapterModel> GetAllAdapters()
        {
            // Rescan resets the resolver to every candidate address and reserves those in range of
            // the host's current addresses, before any adapter model is built on it.
            addressResolver.Rescan();
            // Each up adapter becomes one model, and all of them get the same resolver and the
            // current Logger.
            return NetworkServices.GetAllUpNetworkAdapters().Select(x =>
                 new NetworkAdapterModel(x, addressResolver, Logger)).ToList();
        }

        private Dictionary<NetworkAdapterModel, ObservableCollection<DeviceModel>> GetAllConnectedDevices()
        {
            // Numbering runs across all adapters. With two devices on the first adapter and one on
            // the second, they get indexes 1, 2 and 3.
            int deviceIndex = 1;
            Dictionary<NetworkAdapterModel, ObservableCollection<DeviceModel>> connectedDevices = new Dictionary<NetworkAdapterModel, ObservableCollection<DeviceModel>>(new NetworkAdapterComparer());
            foreach (NetworkAdapterModel nam in Adapters)
            {
                // The try covers one adapter at a time. An exception is logged and discovery moves
                // on to the next adapter, and that adapter gets no entry because the entry is
                // added only at the end.
                try
                {
                    // Adapters without valid IP parameters are skipped without a log entry and get
                    // no entry in the map.
                    if (nam.HasValidIpParameters)
                    {
                        int mtu = nam.NetworkAdapter.GetIPProperties().GetIPv4Properties().Mtu;

                        // There are three outcomes. An MTU at or below STANDARD_MTU_BYTE_SIZE logs
                        // that jumbo frames are off. Above it but below JUMBO_MTU_BYTE_SIZE, the
                        // "enabled" message is logged as ERROR. At or above the jumbo size, it is
                        // logged as GOOD.
                        if (mtu > DeviceModel.STANDARD_MTU_BYTE_SIZE)
                        {
                            if (mtu >= DeviceModel.JUMBO_MTU_BYTE_SIZE)
                            {
                                Logger.AppendEntry("Jumbo frame configuration enabled with " + mtu + " bytes", LogEntryModel.LogSeverity.GOOD);
                            }
                            else if (mtu < DeviceModel.JUMBO_MTU_BYTE_SIZE)
                            {
                                Logger.AppendEntry("Jumbo frame configuration enabled with " + mtu + " bytes", LogEntryModel.LogSeverity.ERROR);
                            }
                        }
                        else
                        {
                            Logger.AppendEntry("Jumbo frame configuration not enabled", LogEntryModel.LogSeverity.ERROR);
                        }

                        // With duplex info, the checks run in order and only the first failing one
                        // is logged. A 10 Gbps half-duplex link passes the speed test and is
                        // reported as not full duplex, while a 100 Mbps half-duplex link reports
                        // only its low speed.
                        if (nam.IsDuplexInfoAvailable)
                        {
                            if (nam.NetworkAdapter.Speed >= oneGbps && nam.IsFullDuplex)
                            {
                                Logger.AppendEntry("Network adapter speed: 1.0 Gbps Full Duplex", LogEntryModel.LogSeverity.GOOD);
                            }
                            else if (nam.NetworkAdapter.Speed < oneGbps)
                            {
                                Logger.AppendEntry("Network adapter speed is under 1.0 Gbps", LogEntryModel.LogSeverity.ERROR);
                            }
                            else if (!nam.IsFullDuplex)
                            {
                                Logger.AppendEntry("Network adapter is not Full Duplex", LogEntryModel.LogSeverity.ERROR);
                            }
                        }
                        else
                        {
                            // Without duplex info, only the speed is judged.
                            if (nam.NetworkAdapter.Speed >= oneGbps)
                            {
                                Logger.AppendEntry("Network adapter speed: 1.0 Gbps", LogEntryModel.LogSeverity.GOOD);
                            }
                            else
                            {
                                Logger.AppendEntry("Network adapter speed is under 1.0 Gbps", LogEntryModel.LogSeverity.ERROR);
                            }
                        }

                        // Discovery runs against the adapter's own IP. An adapter with zero
                        // devices gets no entry in the map.
                        List<IDevice> devices = InstrumentationServices.DiscoverDevices(nam.Ip);
                        if (devices.Count > 0)
                        {
                            Logger.AppendEntry("Found " + devices.Count + " device(s) connected on adapter \"" + nam.Name + "\".", LogEntryModel.LogSeverity.INFO);
                            ObservableCollection<DeviceModel> devModels = new ObservableCollection<DeviceModel>();
                            foreach (IDevice dev in devices)
                            {
                                DeviceModel devModel = new DeviceModel(dev, deviceIndex);
                                // The jumbo-frame ping result is logged only for devices that
                                // answer a normal ping. Every device is kept in the list whatever
                                // the ping outcome.
                                if (devModel.IsPingable)
                                {
                                    if (devModel.IsPingableJumboFrame)
                                    {
                                        Logger.AppendEntry("Ping " + dev.GetInfo().GetSerialNumber() + " with Jumbo Frame successfully", LogEntryModel.LogSeverity.GOOD);
                                    }
                                    else
                                    {
                                        Logger.AppendEntry("Ping " + dev.GetInfo().GetSerialNumber() + " with Jumbo Frame failed", LogEntryModel.LogSeverity.ERROR);
                                    }
                                }
                                else
                                {
                                    Logger.AppendEntry("Ping " + dev.GetInfo().GetSerialNumber() + " failed", LogEntryModel.LogSeverity.ERROR);
                                }
                                devModels.Add(devModel);
                                ++deviceIndex;
                            }

                            // A single device on the adapter is the master
                            if (devices.Count == 1)
                            {
                                // With two or more devices no master is set here, though
                                // AssignOldDeviceValues may later copy a flag from the previous
                                // discovery.
                                devModels[0].IsMaster = true;
                            }

                            // warn if any device has an invalid IP address
                            if (devModels.ToList().Exists(x => !x.HasValidIp))
                            {
                                Logger.AppendEntry("A device was found with an invalid Ip address. Please contact Contoso Support.", LogEntryModel.LogSeverity.ERROR);
                            }
                            connectedDevices.Add(nam, devModels);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.AppendEntry("Error during discovery: " + e.Message, LogEntryModel.LogSeverity.ERROR);
                }
            }

            return connectedDevices;
        }

        /// <summary>
        /// For each adapter present in both maps, finds each old device's new counterpart by serial
        /// number and copies its Name and Model. Old devices no longer found are ignored, and new
        /// devices with no old match keep the values they were built with.
        /// </summary>
        private void AssignOldDeviceValues(Dictionary<NetworkAdapterModel, ObservableCollection<DeviceModel>> newConnectedDevices)
        {
            foreach (NetworkAdapterModel nam in newConnectedDevices.Keys)
            {
                List<DeviceModel> newDevices = newConnectedDevices[nam].ToList();
                if (ConnectedDevices.TryGetValue(nam, out ObservableCollection<DeviceModel> oldDevices))
                {
                    foreach (DeviceModel oldDev in oldDevices)
                    {
                        DeviceModel newDev = newDevices.Find(x => x.SerialNumber == oldDev.SerialNumber);
                        if (newDev != null)
                        {
                            newDev.Name = oldDev.Name;
                            newDev.Model = oldDev.Model;
                            // A null master flag on the old device leaves the new device's flag in
                            // place, such as the one set for a lone device.
                            if (oldDev.IsMaster != null)
                            {
                                newDev.IsMaster = oldDev.IsMaster;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defaults to the first adapter, so an adapter is chosen even when none has devices. The
        /// strict greater-than keeps the earliest adapter among ties. Example: counts A=2, B=3, C=3
        /// select B, and no entries at all select A.
        /// </summary>
        private NetworkAdapterModel FindAdapterWithMostDevices()
        {
            int highestDeviceCount = 0;
            NetworkAdapterModel adapterWithMostDev = null;
            if (Adapters.Count > 0)
                adapterWithMostDev = Adapters.ElementAt(0);

            foreach (NetworkAdapterModel nam in Adapters)
            {
                if (ConnectedDevices.TryGetValue(nam, out ObservableCollection<DeviceModel> devList))
                {
                    if (devList.Count > highestDeviceCount)
                    {
                        highestDeviceCount = devList.Count;
                        adapterWithMostDev = nam;
                    }
                }
            }
            return adapterWithMostDev;
        }

        private static List<String> GetAdapterAllValidAddresses()
        {
            string[] addresses = new string[256 + 16 + 1];
            addresses[0] = "192.168.0.1";

            int x = 1;
            for (int j = 16; j < 32; ++j)
            {
                addresses[x] = "172." + j + ".0.1";
                ++x;
            }

            for (int i = 0; i < 256; ++i)
            {
                addresses[x] = "10." + i + ".0.1";
                ++x;
            }

            return addresses.ToList();
        }

        /// <summary>
        /// UI thread safe way to raise on PropertyChanged event
        /// </summary>
        /// <param name="propertyName">The name of the property that updated.
        /// This CANNOT be null (i.e. String.Empty or "ALL" as special
        /// cases) or WPF will not update</param>
        private void RaisePropertyChanged(string propertyName)
        {
            UIDispatcher.Dispatch(() =>
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            });
        }

        #endregion PrivateMethod

        #region IDISPOSE
        /// <summary>
        /// Disposes the underlying device of every model in the current ConnectedDevices map.
        /// </summary>
        public void Dispose()
        {
            foreach (NetworkAdapterModel nam in ConnectedDevices.Keys)
            {
                ConnectedDevices[nam].ToList().ForEach(x => x.Device.Dispose());
            }

        }

        #endregion IDISPOSE

    }
}
