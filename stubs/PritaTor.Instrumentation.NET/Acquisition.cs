// Part of the stand-in for the instruments' SDK (PritaTor.Instrumentation.NET), which can't be had:
// synced acquisitions of the simulated devices, with only the members that ConfigToolViewModel
// calls. Cycles carry no data.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace PritaTor.Instrumentation.NET
{
    /// <summary>
    /// The first device is the master, the others its slaves.
    /// </summary>
    public class ISyncedDeviceCollection
    {
        internal readonly List<IDevice> devices = new List<IDevice>();

        private ISyncedDeviceCollection()
        {
        }

        public static ISyncedDeviceCollection Create(IDevice master)
        {
            var collection = new ISyncedDeviceCollection();
            collection.Add(master);
            return collection;
        }

        public void Add(IDevice device)
        {
            devices.Add(device);
        }
    }

    public class ICycleData
    {
        internal ICycleData()
        {
        }
    }

    /// <summary>
    /// Yields a cycle at its rate while it runs, all its devices are started and the master's
    /// sync out drives each slave; otherwise a wait times out.
    /// </summary>
    public class IAcquisition : IDisposable
    {
        public enum StateEx
        {
            STATE_NOT_RUNNING,
            STATE_RUNNING
        }

        public class WaitForDataResult : IDisposable
        {
            public enum Status
            {
                STATUS_DATA_READY,
                STATUS_TIMEOUT
            }

            public Status status;

            public void Dispose()
            {
            }
        }

        public class WaitForDataResultEx : IDisposable
        {
            public enum Status
            {
                STATUS_DATA_READY,
                STATUS_TIMEOUT
            }

            public Status status;

            /// <summary>
            /// Null unless the status is data ready.
            /// </summary>
            public ICycleData cycleData;

            public void Dispose()
            {
            }
        }

        private readonly List<IDevice> devices;
        private readonly Stopwatch sinceStart = new Stopwatch();
        private double rate = 100;
        private long cycleCount;
        private volatile bool running;

        private IAcquisition(List<IDevice> devices)
        {
            this.devices = devices;
        }

        public static IAcquisition CreateEx(ISyncedDeviceCollection devices)
        {
            return new IAcquisition(new List<IDevice>(devices.devices));
        }

        public void ApplyConfiguration()
        {
        }

        /// <summary>
        /// Cycles a second.
        /// </summary>
        public void SetRate(double rate)
        {
            this.rate = rate;
        }

        public void Start()
        {
            cycleCount = 0;
            sinceStart.Restart();
            running = true;
        }

        public void Stop()
        {
            running = false;
        }

        public StateEx GetStateEx()
        {
            return running ? StateEx.STATE_RUNNING : StateEx.STATE_NOT_RUNNING;
        }

        /// <summary>
        /// Cycles a second since the start.
        /// </summary>
        public double GetThroughput()
        {
            return cycleCount / sinceStart.Elapsed.TotalSeconds;
        }

        public WaitForDataResult WaitForData()
        {
            return new WaitForDataResult { status = (WaitForDataResult.Status)WaitForDataEx().status };
        }

        /// <summary>
        /// Waits one cycle period.
        /// </summary>
        public WaitForDataResultEx WaitForDataEx()
        {
            Thread.Sleep(TimeSpan.FromTicks((long)(TimeSpan.TicksPerSecond / rate)));
            if (!running || !IsSynchronized())
            {
                return new WaitForDataResultEx { status = WaitForDataResultEx.Status.STATUS_TIMEOUT };
            }
            Interlocked.Increment(ref cycleCount);
            return new WaitForDataResultEx { status = WaitForDataResultEx.Status.STATUS_DATA_READY, cycleData = new ICycleData() };
        }

        private bool IsSynchronized()
        {
            SimulatedDevice master = devices[0].simulated;
            return devices.All(x => x.simulated.State == IDevice.State.STARTED)
                && devices.Skip(1).All(x => x.simulated.SerialNumber == master.SyncOut);
        }

        public void Dispose()
        {
            running = false;
        }
    }
}
