/*
 * Runs a hardware test of the active devices on a background worker. It starts every stopped
 * device in parallel and gives each one a five-second solo acquisition. If all acquisitions
 * succeed, it reads the parent links between devices to set IsMaster and reorder the adapter's
 * device list. Devices are stopped at the end whatever the outcome, progress is copied to
 * ProgressBarPercentage, and IsActionInProgress is cleared through UIDispatcher. The view model's
 * ActiveDevices is the shared state read by every step, and UpdateDeviceModel refreshes each
 * started device's Model after the start and after the stop.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ConfigToolViewModel.Model;
using ConfigToolViewModel.Services;

namespace ConfigToolViewModel.Command
{
    class TestCommand : ICommand
    {
        /// <summary>
        /// Tied to CommandManager.RequerySuggested, so WPF decides when CanExecute is read again.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public DeviceNetworkViewModel DeviceNetworkViewModel { get; set; }

        public void Execute(object parameter)
        {
            DeviceNetworkViewModel.IsActionInProgress = true;

            var worker = new BackgroundWorker()
            {
                WorkerReportsProgress = true
            };

            worker.DoWork += Worker_DoWork;
            worker.ProgressChanged += Worker_ProgressChanged;
            worker.RunWorkerAsync();

            // Forces an immediate CanExecute re-query so bound controls disable now that
            // IsActionInProgress is true.
            CommandManager.InvalidateRequerySuggested();
        }

        void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            DeviceNetworkViewModel.ProgressBarPercentage = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on a worker thread. Errors from starting, acquiring, reordering or stopping are
        /// logged, and the stop step and the reset of IsActionInProgress still run after them.
        /// </summary>
        void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DeviceNetworkViewModel.ActionNameInProgress = "Testing...";
            DeviceNetworkViewModel.Logger.AppendEntry("Testing...", LogEntryModel.LogSeverity.INFO);

            var worker = sender as BackgroundWorker;
            worker.ReportProgress(10);
            try
            {
                worker.ReportProgress(25);
                StartDevices();
                UpdateDeviceModel();

                worker.ReportProgress(50);

                // Parent links are updated, and success reported, only when every device acquired
                // data. One failed capture leaves IsMaster, the device order and "Test error".
                var allDevicesAcquired = TestDataAcquisition();
                if (allDevicesAcquired)
                {
                    UpdateParentDevices();
                }

                worker.ReportProgress(75);

                if (allDevicesAcquired)
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Test success!", LogEntryModel.LogSeverity.GOOD);
                    DeviceNetworkViewModel.ActionNameInProgress = "Test success";
                }
            }
            catch (Exception exception)
            {
                DeviceNetworkViewModel.Logger.AppendEntry("Error during testing. \"" + exception.Message + "\"", LogEntryModel.LogSeverity.ERROR);
                DeviceNetworkViewModel.ActionNameInProgress = "Test error";
            }

            // Devices are stopped even after an error, so a failed test does not leave units
            // running. A failed stop is logged too, so the reset below still runs.
            try
            {
                StopDevices();
                UpdateDeviceModel();
            }
            catch (Exception exception)
            {
                DeviceNetworkViewModel.Logger.AppendEntry("Error during testing. \"" + exception.Message + "\"", LogEntryModel.LogSeverity.ERROR);
                DeviceNetworkViewModel.ActionNameInProgress = "Test error";
            }

            worker.ReportProgress(100);

            UIDispatcher.Dispatch(() =>
                {
                    DeviceNetworkViewModel.IsActionInProgress = false;
                    CommandManager.InvalidateRequerySuggested();
                }
            );
        }

        /// <summary>
        /// Each dictionary from FindParentDevices maps a child serial number to its parent's. A
        /// found parent makes the child a non-master and the parent a master, and a missing parent
        /// makes the child a master. Later pairs overwrite earlier ones: with A→B then B→C, B is
        /// set master and then non-master, and C ends as master.
        /// </summary>
        void UpdateParentDevices()
        {
            DeviceNetworkViewModel.ActionNameInProgress = "Finding devices synch. out links...";

            var linkedPairDevs = InstrumentationServices.FindParentDevices(DeviceNetworkViewModel.GetActiveDevices());

            for (var i = 0; i < linkedPairDevs.Count; ++i)
            {
                for (var j = 0; j < linkedPairDevs[i].Count; ++j)
                {
                    var childDevice = DeviceNetworkViewModel.ActiveDevices.ToList().Find(x => x.SerialNumber == linkedPairDevs[i].ElementAt(j).Key);
                    var parentDevice = DeviceNetworkViewModel.ActiveDevices.ToList().Find(x => x.SerialNumber == linkedPairDevs[i].ElementAt(j).Value);

                    if (parentDevice != null)
                    {
                        childDevice.IsMaster = false;
                        parentDevice.IsMaster = true;
                    }
                    else
                    {
                        childDevice.IsMaster = true;
                    }
                }
            }
            SortActiveDevices(linkedPairDevs);
        }

        /// <summary>
        /// Pushes the child device of every pair onto a stack, dictionary by dictionary. Building
        /// the collection from the stack enumerates it last-pushed first, so children A, B, C give
        /// the order C, B, A. Only devices that appear as a child key are included. The adapter's
        /// list is replaced with this one before UpdateActiveDevices refreshes ActiveDevices.
        /// </summary>
        void SortActiveDevices(List<Dictionary<string, string>> linkedDevices)
        {
            var sortedList = new Stack<DeviceModel>();

            foreach (var linkedDev in linkedDevices)
            {
                foreach (var pair in linkedDev)
                {
                    sortedList.Push(DeviceNetworkViewModel.ActiveDevices.ToList().Find(x => x.SerialNumber == pair.Key));
                }
            }
            DeviceNetworkViewModel.ConnectedDevices[DeviceNetworkViewModel.ActiveAdapter] = new ObservableCollection<DeviceModel>(sortedList);
            DeviceNetworkViewModel.UpdateActiveDevices();
        }

        /// <summary>
        /// Picks as master the last device whose name contains MASTER in any letter case, falling
        /// back to the first active device, and puts every device whose name lacks MASTER into the
        /// slave list. The throughput is read, the acquisition disposed, and the result judged for
        /// 1 + slave-count devices.
        /// </summary>
        void TestAcquisitionThroughput()
        {
            DeviceNetworkViewModel.ActionNameInProgress = "Setup the acquisition...";

            var masterDevice = DeviceNetworkViewModel.ActiveDevices.ElementAt(0).Device;
            var slaveDevices = new List<PritaTor.Instrumentation.NET.IDevice>();

            foreach (var active in DeviceNetworkViewModel.ActiveDevices)
            {
                if (active.Name.ToUpper().Contains("MASTER"))
                {
                    masterDevice = active.Device;
                }
                else
                {
                    slaveDevices.Add(active.Device);
                }
            }

            DeviceNetworkViewModel.Logger.AppendEntry("Acquisition setup with \"" + masterDevice.GetInfo().GetSerialNumber() + "\" as master.", LogEntryModel.LogSeverity.INFO);
            var acq = InstrumentationServices.SetupDataAcquisitionTest(masterDevice, slaveDevices);
            acq.SetRate(UInt32.MaxValue);

            DeviceNetworkViewModel.ActionNameInProgress = "Starting the acquisition...";

            var throughput = InstrumentationServices.GetAcquisitionThroughput(acq);

            acq.Dispose();

            LogAcquisitionThroughput(1 + slaveDevices.Count, throughput);
        }

        /// <summary>
        /// Tests each active device alone, as its own master with no slaves, for 5000 ms. A failure
        /// is logged and the loop moves on, so with three devices and the second failing, all three
        /// are tried and the result is false. An empty device list returns true.
        /// </summary>
        bool TestDataAcquisition()
        {
            DeviceNetworkViewModel.ActionNameInProgress = "Setup the acquisition...";

            var allTestsSuccessful = true;

            var timeOut = TimeSpan.FromMilliseconds(5000);

            foreach (var device in DeviceNetworkViewModel.ActiveDevices)
            {
                DeviceNetworkViewModel.Logger.AppendEntry("Acquisition setup with \"" + device.SerialNumber + "\" as master.", LogEntryModel.LogSeverity.INFO);
                var acq = InstrumentationServices.SetupDataAcquisitionTest(device.Device, null);

                DeviceNetworkViewModel.ActionNameInProgress = "Acquiring data...";
                try
                {
                    InstrumentationServices.GetDataDuringPeriod(acq, timeOut);
                }
                catch (Exception exception)
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Data acquisition error: \"" + exception.Message + "\"", LogEntryModel.LogSeverity.ERROR);
                    DeviceNetworkViewModel.ActionNameInProgress = "Test error";
                    allTestsSuccessful = false;
                }
                // Runs after the catch, so each acquisition is disposed whether or not its data
                // read failed.
                acq.Dispose();
            }
            return allTestsSuccessful;
        }

        /// <summary>
        /// The warning bar is 30 for a single device and 60 for more, and a value equal to the bar
        /// passes. For 2 devices at 45.5 the warning shows 45.500, as F3 prints three decimals. A
        /// count of 0 or less skips both checks and logs completion.
        /// </summary>
        void LogAcquisitionThroughput(int nbDevices, double throughput)
        {
            if (nbDevices == 1)
            {
                if (throughput < 30)
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Acquisition throughput is lower than expected at " + throughput.ToString("F3"), LogEntryModel.LogSeverity.WARN);
                    return;
                }
            }
            else if (nbDevices > 1)
            {
                if (throughput < 60)
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Acquisition throughput is lower than expected at " + throughput.ToString("F3"), LogEntryModel.LogSeverity.WARN);
                    return;
                }
            }
            DeviceNetworkViewModel.Logger.AppendEntry("Acquisition completed at a rate of " + throughput.ToString("F3"), LogEntryModel.LogSeverity.INFO);
        }

        /// <summary>
        /// Only devices in the STARTED state have Model refreshed from their info, so after
        /// StopDevices a stopped device keeps the Model it had.
        /// </summary>
        void UpdateDeviceModel()
        {
            foreach (var device in DeviceNetworkViewModel.ActiveDevices)
            {
                if (device.Device.GetState() == PritaTor.Instrumentation.NET.IDevice.State.STARTED)
                {
                    device.Model = device.Device.GetInfo().GetModel().ToString();
                }
            }
        }

        /// <summary>
        /// Reads the MTU of the adapter at the given IP through the instrumentation library, logs
        /// it, and warns when it is below JUMBO_MTU_BYTE_SIZE.
        /// </summary>
        void CheckMTUOfAdapter(string adapterIp)
        {
            DeviceNetworkViewModel.Logger.AppendEntry("Checking jumbo packet for network adapter \"" + adapterIp + "\"...", LogEntryModel.LogSeverity.INFO);
            var mtu = PritaTor.Instrumentation.NET.InstrumentationSWIG.GetMaximumTransmissionUnit(adapterIp);

            DeviceNetworkViewModel.Logger.AppendEntry("MTU of adapter \"" + adapterIp + "\" is " + mtu.ToString(), LogEntryModel.LogSeverity.INFO);

            // An MTU of exactly JUMBO_MTU_BYTE_SIZE does not warn.
            if (mtu < DeviceModel.JUMBO_MTU_BYTE_SIZE)
            {
                DeviceNetworkViewModel.Logger.AppendEntry("MTU of adapter \"" + adapterIp + "\" is " + mtu.ToString() + " and must be greater than 9000B", LogEntryModel.LogSeverity.WARN);
            }
        }

        /// <summary>
        /// The firmware package is looked up once and shared by every start. Stopped devices start
        /// on parallel tasks and started ones are only logged. A device in any other state is
        /// logged as unreachable without stopping the loop or raising an error.
        /// </summary>
        void StartDevices()
        {
            DeviceNetworkViewModel.ActionNameInProgress = "Starting devices...";

            var firmwarePackage = InstrumentationServices.FindLastFirmwarePackage();
            var taskList = new List<Task>();
            foreach (var discoveredDevice in DeviceNetworkViewModel.ActiveDevices)
            {
                var sn = discoveredDevice.Device.GetInfo().GetSerialNumber();
                if (discoveredDevice.Device.GetState() == PritaTor.Instrumentation.NET.IDevice.State.STOPPED)
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Starting device " + sn, LogEntryModel.LogSeverity.INFO);
                    // The lambda captures the foreach variable, which C# gives a fresh copy per
                    // iteration, so each task starts its own device.
                    taskList.Add(new Task(() => discoveredDevice.Device.Start(firmwarePackage)));
                    taskList.Last().Start();
                }
                else if(discoveredDevice.Device.GetState() == PritaTor.Instrumentation.NET.IDevice.State.STARTED)
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Device " + sn + " is already started", LogEntryModel.LogSeverity.INFO);
                }
                else
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Device " + sn + " is unreachable", LogEntryModel.LogSeverity.ERROR);
                }
            }

            // WaitAll waits for every device and gathers all failures in an AggregateException.
            // The first inner message is rethrown so the caller's log shows the device's own
            // message, and the AggregateException is kept as the inner exception.
            try
            {
                Task.WaitAll(taskList.ToArray());
            }
            catch (Exception exception)
            {
                throw new Exception(exception.InnerException.Message, exception);
            }
        }

        /// <summary>
        /// Mirrors StartDevices: started devices stop on parallel tasks, and every other state,
        /// unreachable included, is logged as already stopped. An empty task list makes WaitAll
        /// return at once.
        /// </summary>
        void StopDevices()
        {
            var taskList = new List<Task>();
            foreach (var discoveredDevice in DeviceNetworkViewModel.ActiveDevices)
            {
                var sn = discoveredDevice.Device.GetInfo().GetSerialNumber();
                if (discoveredDevice.Device.GetState() == PritaTor.Instrumentation.NET.IDevice.State.STARTED)
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Stopping device " + sn, LogEntryModel.LogSeverity.INFO);
                    taskList.Add(new Task(() => discoveredDevice.Device.Stop()));
                    taskList.Last().Start();
                }
                else
                {
                    DeviceNetworkViewModel.Logger.AppendEntry("Device " + sn + " is already stopped", LogEntryModel.LogSeverity.INFO);
                }
            }

            try
            {
                Task.WaitAll(taskList.ToArray());
            }
            catch (Exception exception)
            {
                // As in StartDevices, the first inner failure's message becomes the outer message
                // and the AggregateException is kept as the inner exception.
                throw new Exception(exception.InnerException.Message, exception);
            }
        }

        bool ICommand.CanExecute(object parameter)
        {
            // Needs at least one active device and no running action; ActiveDevices is checked for
            // null before Count is read.
            return !DeviceNetworkViewModel.IsActionInProgress && DeviceNetworkViewModel.ActiveDevices != null && DeviceNetworkViewModel.ActiveDevices.Count > 0;
        }
    }
}
