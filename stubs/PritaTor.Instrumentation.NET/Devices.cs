// Part of the stand-in for the instruments' SDK (PritaTor.Instrumentation.NET), which can't be had:
// devices, their discovery and firmware, with only the members that ConfigToolViewModel calls.
using System;
using System.Collections.Generic;

namespace PritaTor.Instrumentation.NET
{
    public class IDevice : IDisposable
    {
        public enum State
        {
            STOPPED,
            STARTED
        }

        internal readonly SimulatedDevice simulated;

        internal IDevice(SimulatedDevice simulated)
        {
            this.simulated = simulated;
        }

        public IDeviceInfo GetInfo()
        {
            return new IDeviceInfo(simulated);
        }

        public State GetState()
        {
            return simulated.State;
        }

        public void Start(IFirmwarePackage package)
        {
            simulated.State = State.STARTED;
        }

        public void Stop()
        {
            simulated.State = State.STOPPED;
        }

        /// <summary>
        /// The device then holds this package in place of its own.
        /// </summary>
        public void Download(IFirmwarePackage package)
        {
            simulated.Package = package.name;
        }

        public bool HasPackage(IFirmwarePackage package)
        {
            return simulated.Package == package.name;
        }

        public IDeviceConfiguration GetConfiguration()
        {
            return new IDeviceConfiguration(simulated.UltrasoundConfiguration);
        }

        public void Dispose()
        {
        }
    }

    public class IDeviceInfo
    {
        private readonly SimulatedDevice simulated;

        internal IDeviceInfo(SimulatedDevice simulated)
        {
            this.simulated = simulated;
        }

        public string GetModel()
        {
            return simulated.Model;
        }

        public string GetPlatform()
        {
            return simulated.Platform;
        }

        public string GetVersion()
        {
            return simulated.Version;
        }

        public string GetSerialNumber()
        {
            return simulated.SerialNumber;
        }

        public string GetAddressIPv4()
        {
            return simulated.Ip;
        }
    }

    /// <summary>
    /// Every simulated device answers the discovery of every adapter, once.
    /// </summary>
    public class IDeviceDiscovery
    {
        public class DiscoverResult
        {
            /// <summary>
            /// Null when no new device answered.
            /// </summary>
            public IDevice device;
        }

        private readonly Queue<SimulatedDevice> notFound;

        private IDeviceDiscovery(IEnumerable<SimulatedDevice> devices)
        {
            notFound = new Queue<SimulatedDevice>(devices);
        }

        public static IDeviceDiscovery Create(string ipAddress)
        {
            return new IDeviceDiscovery(SimulatedNetwork.Current.Devices);
        }

        public DiscoverResult DiscoverFor(uint timeoutMilliseconds)
        {
            return new DiscoverResult { device = notFound.Count > 0 ? new IDevice(notFound.Dequeue()) : null };
        }
    }

    public class IFirmwarePackage
    {
        internal readonly string name;

        internal IFirmwarePackage(string name)
        {
            this.name = name;
        }
    }

    public class IFirmwarePackageCollection
    {
        private readonly List<string> packages;

        internal IFirmwarePackageCollection(List<string> packages)
        {
            this.packages = packages;
        }

        public uint GetCount()
        {
            return (uint)packages.Count;
        }

        public IFirmwarePackage GetFirmwarePackage(uint index)
        {
            return new IFirmwarePackage(packages[(int)index]);
        }
    }

    /// <summary>
    /// Finds the packages of the settings file, in its order.
    /// </summary>
    public static class IFirmwarePackageScanner
    {
        public static IFirmwarePackageCollection GetFirmwarePackageCollection()
        {
            return new IFirmwarePackageCollection(SimulatedNetwork.Current.Packages);
        }
    }
}
