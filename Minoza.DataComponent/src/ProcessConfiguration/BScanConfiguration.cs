using Minoza.TFM;
using System;
using System.Collections.Generic;
using System.Linq;
using WinUtil.Net.Threading;

namespace Minoza.DataComponent.ProcessConfiguration
{
    /// <summary>
    /// Configuration of a destination that receives BScan from that process.
    /// </summary>
    public class BScanConfiguration : DataDestinationConfigurationBase, IConfiguration<BScanConfiguration>
    {
        /// <summary>
        /// Doesn't matter the advancement of the probe between two shots, an A-Scan is acquired with a constant delay.
        /// </summary>
        public bool IsTimeBase => EncoderType == EncoderTypeEnum.TimeEncoder;

        /// <summary>
        /// Mechanical communication between the electronic and the probe create tick, and an A-Scan is acquired when a specified number of tick is received.
        /// </summary>
        public bool IsEncoder => EncoderType == EncoderTypeEnum.TickEncoder;

        /// <summary>
        /// The identifiers of the contexts that this destination must receives their result.
        /// </summary>
        public IReadOnlyList<ISwappableIdCollection> IDs { get; private set; }

        /// <summary>
        /// The identifiers of the group of the contexts of this destination. It must ordered in the same way BScans are passed to the destination.
        /// </summary>
        public IReadOnlyList<uint> GroupIds { get; private set; }

        /// <inheritdoc />
        public override IDataDestination DataDestination => Destination;

        /// <summary>
        /// The destination object used by the GPU of this configuration.
        /// </summary>
        public IGpuDestination Destination { get; private set; }

        /// <summary>
        /// See 4.1 GPU TFM FORMATION AND NON RECTIFIED SYSTEM SIGNAL PROCESSING to see the context of this enum.
        /// </summary>
        public enum EncoderTypeEnum
        {
            /// <summary>
            /// Doesn't matter the advancement of the probe between two shots, an A-Scan is acquired with a constant delay.
            /// </summary>
            TimeEncoder,

            /// <summary>
            /// Mechanical communication between the electronic and the probe create tick, and an A-Scan is acquired when a specified number of tick is received.
            /// </summary>
            TickEncoder
        }

        /// <summary>
        /// See 4.1 GPU TFM FORMATION AND NON RECTIFIED SYSTEM SIGNAL PROCESSING to see the context of this parameters.
        /// </summary>
        public EncoderTypeEnum EncoderType { get; private set; }

        private readonly ThreadIdWatcher _watcher = new ThreadIdWatcher();

        /// <summary>
        /// Instantiate a new BScanConfiguration
        /// </summary>
        /// <param name="destination">The destination that must receive the BScan of this configuration</param>
        /// <param name="ids">
        /// The group-context identifiers. For instance, for two identifiers describing group 0, context 0
        /// and context 1, and group 1 context 0, parameters should be:
        /// destination { 0, 1 };
        /// ids { [0], [0] };
        /// groupsIds { 0, 1 }
        /// </param>
        /// <param name="groupsIds">See description in <paramref name="ids"/> parameter</param>
        /// <param name="encoderType">See description of <see cref="EncoderType"/></param>
        public BScanConfiguration(IGpuDestination destination, IReadOnlyList<ISwappableIdCollection> ids, IReadOnlyList<uint> groupsIds, EncoderTypeEnum encoderType)
        {
            // Each null check below throws ArgumentException with only the parameter name as its
            // message, not ArgumentNullException.
            if (destination == null)
            {
                throw new ArgumentException(nameof(destination));
            }

            if (ids == null)
            {
                throw new ArgumentException(nameof(ids));
            }

            if (groupsIds == null)
            {
                throw new ArgumentException(nameof(groupsIds));
            }

            // IDs and GroupIds are paired by index, so both lists must be the same length;
            // GetDescription reads GroupIds[i] for every IDs[i].
            if (groupsIds.Count != ids.Count)
            {
                throw new ArgumentOutOfRangeException($"{nameof(ids)} must have the same size than {nameof(groupsIds)}");
            }

            // The lists are stored as given, not copied, so later changes made by the caller
            // through its own references show up in this configuration.
            Destination = destination;
            IDs = ids;
            GroupIds = groupsIds;
            EncoderType = encoderType;
        }


        /// <summary>
        /// Instantiate a new BScanConfiguration with only one context identifiers
        /// </summary>
        /// <param name="destination">The destination that must receive the BScan of this configuration</param>
        /// <param name="ids">
        /// The group-context identifiers. For instance, for two identifiers describing group 0, context 0
        /// and context 1, and group 1 context 0, parameters should be:
        /// destination { 0, 1 };
        /// ids { [0], [0] };
        /// groupsIds { 0, 1 }
        /// </param>
        /// <param name="groupId">See description in <paramref name="ids"/> parameter</param>
        /// <param name="encoderType">See description of <see cref="EncoderType"/></param>
        public BScanConfiguration(IGpuDestination destination, ISwappableIdCollection ids, uint groupId, EncoderTypeEnum encoderType)
            : this(destination, new[] { ids }, new[] { groupId }, encoderType)
        {
        }

        /// <inheritdoc />
        public ISerializableDescription GetDescription()
        {
            const string name = nameof(BScanConfiguration);

            var parameters = new Dictionary<string, IReadOnlyCollection<string>>()
            {
                { nameof(EncoderType), new[] { $"{EncoderType}" } }
            };

            // Only the first id of each snapshot is described, which matches the
            // one-id-per-collection rule in Validate. If a collection is empty, First throws.
            var groupContextIds = new List<string>();
            parameters.Add("GroupId, ContextId", groupContextIds);
            for (var i = 0; i < IDs.Count; i++)
            {
                var contextId = IDs[i].ReadOnlySnapshot().First();
                var groupId = GroupIds[i];
                // Every entry goes under the same dictionary key, one value each. IDs[0] holding
                // context 3 and GroupIds[0] equal to 1 give the value "1, 3".
                groupContextIds.Add($"{groupId}, {contextId}");
            }

            return new SerializableDescription(name, parameters);
        }

        /// <inheritdoc />
        public void Validate()
        {
            // An empty configuration is rejected here rather than in the constructor, so a
            // zero-length pair of lists can be built but not validated.
            if (IDs.Count <= 0)
            {
                throw new ArgumentOutOfRangeException("Context Id contains no id to use.");
            }
            foreach (var id in IDs)
            {
                // Each collection must hold exactly one context id at the moment of the snapshot;
                // zero or several ids both fail.
                if (id.ReadOnlySnapshot().Count != 1)
                {
                    throw new ArgumentOutOfRangeException($"{nameof(ISwappableIdCollection)} should contains one id.");
                }
            }
        }

        /// <inheritdoc />
        public BScanConfiguration Clone()
        {
            // Cloning is restricted to the thread that owns _watcher.
            ValidateThread();
            // The clone is shallow: IDs, GroupIds, Destination and _watcher are shared with the
            // original, so the clone enforces the same owner thread.
            return MemberwiseClone() as BScanConfiguration;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return GetDescription().ToString();
        }
        #region private
        private void ValidateThread()
        {
            if (!_watcher.IsOwnedByCurrentThread())
            {
                throw new InvalidOperationException("Caller thread must be the owner thread");
            }
        }
        #endregion
    }
}
