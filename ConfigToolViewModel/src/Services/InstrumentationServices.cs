/*
 * Static helpers over the instrumentation library: discovering devices, choosing a firmware
 * package, starting and stopping devices in parallel, building synced acquisitions with one master
 * and optional slaves, and reading data from them. FindParentDevices ties these together to work
 * out how devices are chained. It starts the devices, clears and rebuilds a test beam set, and
 * runs a short acquisition for each ordered pair. GraphServices then turns the resulting matrix
 * into serial-number chains, one per component. The acquisition helpers call Start themselves and
 * stop through StopAcquisition.
 */
using PritaTor.Instrumentation.NET;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace ConfigToolViewModel.Services
{
    public static class InstrumentationServices
    {
        public static List<IDevice> DiscoverDevices(string ipAddress)
        {
            var devices = new List<IDevice>();
            IDeviceDiscovery discoveryObject = IDeviceDiscovery.Create(ipAddress);
            IDevice device;
            // Discovery repeats with the argument 500 until a call returns no device, so the list
            // holds the devices found before that call and can be empty.
            while ((device = discoveryObject.DiscoverFor(500).device) != null)
            {
                devices.Add(device);
            }
            return devices;
        }

        public static IFirmwarePackage FindLastFirmwarePackage()
        {
            IFirmwarePackageCollection collection = IFirmwarePackageScanner.GetFirmwarePackageCollection();
            // Only the collection's first entry is returned; an empty collection throws instead of
            // returning null.
            if (collection.GetCount() == 0)
            {
                throw new Exception("Could not find any package.");
            }

            return collection.GetFirmwarePackage(0);
        }

        public static void DownloadPackage(IDevice device, IFirmwarePackage package)
        {
            device.Download(package);
        }

        public static IAcquisition SetupDataAcquisitionTest(IDevice master, List<IDevice> slaves)
        {
            // The acquisition is created before the beam sets are added, and ApplyConfiguration
            // runs after them so the applied configuration includes them. A null slave list gives
            // a master-only setup.
            var acquisition = CreateAcquisition(master, slaves);
            var devices = new List<IDevice>();
            devices.Add(master);

            if (slaves != null)
            {
                devices.AddRange(slaves);
            }

            ConfigureTestingSetup(devices);

            acquisition.ApplyConfiguration();

            return acquisition;
        }

        public static IAcquisition CreateAcquisition(IDevice master, List<IDevice> slaves)
        {
            // The master goes in first and slaves follow in list order; a null list means the
            // master alone.
            var devices = ISyncedDeviceCollection.Create(master);
            if (slaves != null)
            {
                foreach (var slave in slaves)
                {
                    devices.Add(slave);
                }
            }

            var acquisition = IAcquisition.CreateEx(devices);
            return acquisition;
        }

        public static IAcquisition CreateAcquisition(IDevice master, IDevice slave)
        {
            var devices = ISyncedDeviceCollection.Create(master);
            devices.Add(slave);
            var acquisition = IAcquisition.CreateEx(devices);
            return acquisition;
        }

        /// <summary>
        /// Set up utrasound beamSet => conventional beamset (no mapping)
        /// </summary>
        /// <param name="devices"></param>
        private static void ConfigureTestingSetup(List<IDevice> devices)
        {
            // Each device gets one conventional beam set named Bs, added to its firing collection
            // on connector index 4.
            foreach (var device in devices)
            {
                IUltrasoundConfiguration config = device.GetConfiguration().GetUltrasoundConfiguration();
                IDigitizerTechnology digitizer = config.GetDigitizerTechnology(UltrasoundTechnology.CONVENTIONAL);
                IConnector connector = digitizer.GetConnectorCollection().GetConnector(4);
                IBeamSet beamSet = digitizer.GetBeamSetFactory().CreateBeamSetConventional("Bs");
                config.GetFiringBeamSetCollection().Add(beamSet, connector);
            }
        }

        public static void StartDevices(List<IDevice> devices, IFirmwarePackage package)
        {
            List<Task> taskList = new List<Task>();
            foreach (var dev in devices)
            {
                // Only devices not yet started get a task, and each task starts as soon as it is
                // created, so the devices start concurrently. With an empty list, or with every
                // device already started, WaitAll returns at once.
                if (dev.GetState() != IDevice.State.STARTED)
                {
                    // The foreach variable is fresh on each pass, so each lambda starts its own
                    // device.
                    taskList.Add(new Task(() => dev.Start(package)));
                    taskList.Last().Start();
                }
            }
            try
            {
                Task.WaitAll(taskList.ToArray());
            }
            catch (Exception e)
            {
                // Task.WaitAll waits for every task and gathers all failures in an
                // AggregateException; the first inner message is shown and the rest kept inside.
                throw new Exception(e.InnerException.Message, e);
            }
        }

        public static void StopDevices(List<IDevice> devices)
        {
            List<Task> taskList = new List<Task>();
            foreach (var dev in devices)
            {
                // Mirrors StartDevices: only devices in STARTED are stopped, concurrently, and the
                // first task failure is rethrown with its message.
                if (dev.GetState() == IDevice.State.STARTED)
                {
                    taskList.Add(new Task(() => dev.Stop()));
                    taskList.Last().Start();
                }
            }
            try
            {
                Task.WaitAll(taskList.ToArray());
            }
            catch (Exception e)
            {
                throw new Exception(e.InnerException.Message, e);
            }
        }

        public static double GetAcquisitionThroughput(IAcquisition acquisition)
        {

            // The loop ends at the first result once 15 seconds have elapsed in all.
            int chrono_diagnostic_seconds = 15;
            acquisition.Start();

            Stopwatch chrono = new Stopwatch();
            chrono.Start();

            while (true)
            {
                // Each result is checked and disposed before the time check, so at least one
                // result is taken; a non-ready status throws with the status name.
                var result = acquisition.WaitForData();

                if (result.status != IAcquisition.WaitForDataResult.Status.STATUS_DATA_READY)
                {
                    var resultError = "Error during data acquisition. \"" + result.status.ToString() + "\".";
                    result.Dispose();
                    throw new Exception(resultError);
                }
                result.Dispose();

                if (chrono.Elapsed.TotalSeconds >= chrono_diagnostic_seconds)
                {
                    break;
                }
            }

            // Throughput is read while the acquisition is still running, and it is stopped only
            // afterwards.
            double throughput = acquisition.GetThroughput();
            acquisition.Stop();
            return throughput;
        }

        public static List<ICycleData> GetDataDuringPeriod(IAcquisition acquisition, TimeSpan period)
        {
            // Results here are not disposed, and their cycleData is returned. The elapsed check
            // follows each cycle, so even a zero period yields one cycle. On an error status the
            // acquisition is stopped and disposed before the throw, so the caller can't use it
            // afterwards.
            acquisition.Start();
            Stopwatch chrono = new Stopwatch();
            var cycles = new List<ICycleData>();
            chrono.Start();
            while (true)
            {
                var result = acquisition.WaitForDataEx();

                if (result.status != IAcquisition.WaitForDataResultEx.Status.STATUS_DATA_READY)
                {
                    var resultError = "Error during data acquisition. \"" + result.status.ToString() + "\".";
                    result.Dispose();
                    StopAcquisition(acquisition);
                    acquisition.Dispose();
                    throw new Exception(resultError);
                }

                cycles.Add(result.cycleData);

                if (chrono.ElapsedMilliseconds >= period.TotalMilliseconds)
                {
                    break;
                }
            }

            StopAcquisition(acquisition);
            return cycles;
        }

        public static List<ICycleData> GetData(IAcquisition acquisition, int nbCycles)
        {
            var cycles = new List<ICycleData>();
            acquisition.Start();
            while (true)
            {
                var result = acquisition.WaitForDataEx();

                if (result.status == IAcquisition.WaitForDataResultEx.Status.STATUS_DATA_READY)
                {
                    cycles.Add(result.cycleData);
                }

                // The acquisition keeps running until its state reports stopped, so cycles that
                // are already waiting can still be added after the count is reached. A result
                // without data, as when the pair has the wrong master, stops it too.
                if (cycles.Count == nbCycles || result.status != IAcquisition.WaitForDataResultEx.Status.STATUS_DATA_READY)
                {
                    StopAcquisition(acquisition);
                }

                // The loop has no other exit, so it ends only once the acquisition reports
                // STATE_NOT_RUNNING, whoever stopped it.
                if (acquisition.GetStateEx() == IAcquisition.StateEx.STATE_NOT_RUNNING)
                {
                    break;
                }
            }

            return cycles;
        }

        public static List<Dictionary<string, string>> FindParentDevices(List<IDevice> devices)
        {
            // Empty input gives an empty list, and a single device gives one chain mapping its
            // serial number to an empty string; neither case starts a device.
            if (devices.Count < 1)
            {
                return new List<Dictionary<string, string>>();
            }

            if (devices.Count == 1)
            {
                var device = new Dictionary<string, string>
                {
                    {devices[0].GetInfo().GetSerialNumber(), ""}
                };
                return new List<Dictionary<string, string>>
                {
                    device
                };
            }

            // With two or more devices the hardware is used. The first firmware package starts any
            // stopped device, old beam sets are removed, the test beam set is added to each
            // device, and then every ordered pair is tried.
            IFirmwarePackage package = FindLastFirmwarePackage();
            StartDevices(devices, package);
            ResetConfiguration(devices);
            ConfigureTestingSetup(devices);

            var reachabilityMatrix = ComputeReachabilityMatrix(devices);
            return GetParentForEachDevices(devices, reachabilityMatrix);
        }

        /// <summary>
        /// Each component, already ordered by finish time, becomes one dictionary that maps each
        /// device's serial number to the next device's, and the last device maps to an empty
        /// string. With edges 0→1→2 the order is [2, 1, 0], giving 2→1, 1→0 and 0→empty, so each
        /// device points to the one that served as master for it.
        /// </summary>
        private static List<Dictionary<string, string>> GetParentForEachDevices(List<IDevice> devices, int[,] reachability)
        {
            GraphServices graph = new GraphServices(reachability);
            var connectedComponents = graph.GetConnectedComponents();

            var parentsForAllDevices = new List<Dictionary<string, string>>();
            foreach (var component in connectedComponents)
            {
                var componentParentsChain = new Dictionary<string, string>();
                for (int i = 0; i < component.Count - 1; i++)
                {
                    var parentIndex = component[i];
                    var deviceIndex = component[i + 1];

                    componentParentsChain.Add(
                        devices[parentIndex].GetInfo().GetSerialNumber(),
                        devices[deviceIndex].GetInfo().GetSerialNumber()
                    );
                }
                componentParentsChain.Add(
                    devices[component.Last()].GetInfo().GetSerialNumber(),
                    ""
                );
                parentsForAllDevices.Add(componentParentsChain);
            }
            return parentsForAllDevices;
        }

        private static int[,] ComputeReachabilityMatrix(List<IDevice> devices)
        {
            // For device i, j runs over Count - 1 offsets, and (i + j + 1) % Count visits every
            // other device once; with 3 devices and i = 2 that is 0, then 1. An entry [i, other]
            // becomes 1 when i as master with other as slave returns data. If the reverse pair
            // already scored 1, both entries are cleared, so a pair that works both ways leaves no
            // edge; a failed test sets 0.
            int[,] reachability = new int[devices.Count, devices.Count];
            for (int i = 0; i < devices.Count; i++)
            {
                for (int j = 0; j < devices.Count - 1; j++)
                {
                    var otherIndex = (i + j + 1) % devices.Count;
                    var acquisition = CreateAcquisition(devices[i], devices[otherIndex]);
                    var isMasterSet = HasRightMaster(acquisition);
                    // HasRightMaster has already waited for its reading task to finish, so the
                    // acquisition is disposed right after the test.
                    acquisition.Dispose();
                    if (isMasterSet)
                    {
                        if (reachability[otherIndex, i] == 1)
                        {
                            reachability[i, otherIndex] = 0;
                            reachability[otherIndex, i] = 0;
                        }
                        else
                        {
                            reachability[i, otherIndex] = 1;
                        }
                    }
                    else
                    {
                        reachability[i, otherIndex] = 0;
                    }
                }
            }
            return reachability;
        }

        private static bool HasRightMaster(IAcquisition acquisition)
        {
            TimeSpan timeOutThreshold = TimeSpan.FromMilliseconds(1000);
            int maxNbCyclesToAcquire = 10;
            // Rate and configuration are set before the reading task starts, because GetData calls
            // Start itself.
            acquisition.SetRate(1000);
            acquisition.ApplyConfiguration();
            var data = new List<ICycleData>();
            // Data counts as arriving only if some cycles come in within one second. On timeout
            // the acquisition is stopped and the task awaited, so the caller may dispose the
            // acquisition.
            var task = Task.Run(() => data = GetData(acquisition, maxNbCyclesToAcquire));
            if (!task.Wait(timeOutThreshold))
            {
                StopAcquisition(acquisition);
                task.Wait();
                return false;
            }
            // data is read only after the task has finished, so the assignment inside it is
            // complete; true means at least one cycle arrived.
            return data.Count > 0;
        }

        public static void StopAcquisition(IAcquisition acquisition)
        {
            // Tolerates null and does nothing unless running, so it can be called repeatedly, as
            // GetData and HasRightMaster both do.
            if (acquisition != null && acquisition.GetStateEx() == IAcquisition.StateEx.STATE_RUNNING)
            {
                acquisition.Stop();
            }
        }

        public static void ResetConfiguration(List<IDevice> devices)
        {
            foreach (var device in devices)
            {
                var firingBeamSetCollection = device.GetConfiguration().GetUltrasoundConfiguration().GetFiringBeamSetCollection();
                // Removing the first entry until the count reaches zero empties the collection
                // without an index shifting under the loop.
                while (firingBeamSetCollection.GetCount() > 0)
                {
                    firingBeamSetCollection.Remove(firingBeamSetCollection.GetFiringBeamSet(0).GetBeamSet());
                }
            }

            // The cleared configuration is applied through a temporary acquisition with the first
            // device as master and the rest as slaves. ElementAt(0) needs at least one device, so
            // an empty list throws here.
            IAcquisition acquisition = CreateAcquisition(devices.ElementAt(0), devices.GetRange(1, devices.Count - 1));
            acquisition.ApplyConfiguration();
            acquisition.Dispose();
        }
    }
}
