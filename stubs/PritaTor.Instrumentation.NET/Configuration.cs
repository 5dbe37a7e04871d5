// Part of the stand-in for the instruments' SDK (PritaTor.Instrumentation.NET), which can't be had:
// a device's configuration down to its firing beam sets, with only the members that
// ConfigToolViewModel calls. It holds what is set and drives nothing.
using System.Collections.Generic;

namespace PritaTor.Instrumentation.NET
{
    public enum UltrasoundTechnology
    {
        CONVENTIONAL
    }

    public class IDeviceConfiguration
    {
        private readonly IUltrasoundConfiguration ultrasoundConfiguration;

        internal IDeviceConfiguration(IUltrasoundConfiguration ultrasoundConfiguration)
        {
            this.ultrasoundConfiguration = ultrasoundConfiguration;
        }

        public IUltrasoundConfiguration GetUltrasoundConfiguration()
        {
            return ultrasoundConfiguration;
        }
    }

    public class IUltrasoundConfiguration
    {
        private readonly IFiringBeamSetCollection firingBeamSets = new IFiringBeamSetCollection();

        internal IUltrasoundConfiguration()
        {
        }

        public IDigitizerTechnology GetDigitizerTechnology(UltrasoundTechnology technology)
        {
            return new IDigitizerTechnology();
        }

        public IFiringBeamSetCollection GetFiringBeamSetCollection()
        {
            return firingBeamSets;
        }
    }

    public class IDigitizerTechnology
    {
        internal IDigitizerTechnology()
        {
        }

        public IConnectorCollection GetConnectorCollection()
        {
            return new IConnectorCollection();
        }

        public IBeamSetFactory GetBeamSetFactory()
        {
            return new IBeamSetFactory();
        }
    }

    public class IConnectorCollection
    {
        internal IConnectorCollection()
        {
        }

        public IConnector GetConnector(uint index)
        {
            return new IConnector();
        }
    }

    public class IConnector
    {
        internal IConnector()
        {
        }
    }

    public class IBeamSetFactory
    {
        internal IBeamSetFactory()
        {
        }

        public IBeamSet CreateBeamSetConventional(string name)
        {
            return new IBeamSet();
        }
    }

    public class IBeamSet
    {
        internal IBeamSet()
        {
        }
    }

    public class IFiringBeamSet
    {
        private readonly IBeamSet beamSet;

        internal IFiringBeamSet(IBeamSet beamSet)
        {
            this.beamSet = beamSet;
        }

        public IBeamSet GetBeamSet()
        {
            return beamSet;
        }
    }

    public class IFiringBeamSetCollection
    {
        private readonly List<IFiringBeamSet> firingBeamSets = new List<IFiringBeamSet>();

        internal IFiringBeamSetCollection()
        {
        }

        public void Add(IBeamSet beamSet, IConnector connector)
        {
            firingBeamSets.Add(new IFiringBeamSet(beamSet));
        }

        public uint GetCount()
        {
            return (uint)firingBeamSets.Count;
        }

        public IFiringBeamSet GetFiringBeamSet(uint index)
        {
            return firingBeamSets[(int)index];
        }

        public void Remove(IBeamSet beamSet)
        {
            firingBeamSets.RemoveAll(x => x.GetBeamSet() == beamSet);
        }
    }
}
