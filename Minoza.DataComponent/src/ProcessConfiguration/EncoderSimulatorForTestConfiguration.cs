using System;
using System.Collections.Generic;
using System.Linq;
using WinUtil.Net.Threading;

namespace Minoza.DataComponent.ProcessConfiguration
{
    /// <summary>
    /// Configuration of an encoder that simulation position for test.
    /// </summary>
    public class EncoderSimulatorForTestConfiguration : ClearableBase, IConfiguration<EncoderSimulatorForTestConfiguration>
    {
        #region fields
        private readonly ThreadIdWatcher _watcher = new ThreadIdWatcher();
        private readonly object _lock = new object();
        /// <summary>
        /// The notification target is built once, so the null checks on it further down never see
        /// null in the code shown.
        /// </summary>
        private SharedAction<Position, Position> _patchSizeChangedAction = new SharedAction<Position, Position>();
        private readonly List<EncoderDefinition> _encoderDefinitions;
        #endregion
        
        #region notifications
        /// <summary>
        /// Register a action to call when patch size it changed
        /// WARNING: to avoid deadlocks this event is called inside a lock
        /// </summary>
        internal event Action<Position, Position> OnPatchSizeChanged
        {
            add
            {
                // Adding and removing handlers take the same lock as ChangePatchSize, so a handler
                // cannot be added or removed while a notification is running.
                lock (_lock)
                {
                    _patchSizeChangedAction.Action += value;
                }
            }
            remove
            {
                lock (_lock)
                {
                    if (_patchSizeChangedAction != null)
                    {
                        _patchSizeChangedAction.Action -= value;
                    }
                }
            }
        }
        
        /// <summary>The minimum position of the data collection</summary>
        public Position MinimumPosition
        {
            get
            {
                lock (_lock)
                {
                    // A copy is returned under the lock, so callers never hold the SharedPosition
                    // that ChangePatchSize edits in place.
                    return _minimumPosition.Clone();
                }
            }
        }

        /// <summary>The maximum position of the data collection</summary>
        public Position MaximumPosition
        {
            get
            {
                lock (_lock)
                {
                    return _maximumPosition.Clone();
                }
            }
        }

        /// <summary> See class EncoderDefinition for more details</summary>
        public IReadOnlyList<EncoderDefinition> EncoderDefinitions
        {
            get
            {
                lock (_lock)
                {
                    // A copy is returned, so a reader never sees the setter clear and refill the
                    // list, and assigning it back to this property keeps its definitions.
                    return _encoderDefinitions.ToList();
                }
            }
            set
            {
                lock (_lock)
                {
                    // The setter replaces the contents without re-running Validate, so an empty
                    // list or one whose length does not match the position dimensions is accepted
                    // here.
                    if(value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    // Clearing and refilling the existing list keeps the same instance, which the
                    // getter only hands out as copies.
                    _encoderDefinitions.Clear();
                    _encoderDefinitions.AddRange(value);
                }
            }
        }

        #endregion

        private SharedPosition _minimumPosition;
        private SharedPosition _maximumPosition;

        /// <param name="minimumPosition">MinimumPosition must be in patch index unit and must be a valid position</param>
        /// <param name="maximumPosition">MaximumPosition must be in patch index unit and must be a valid position</param>
        /// <param name="encoderDefinitions">
        /// Each encoder definition starts at zero, ends at a distance that depends on step size and its number of encoders
        /// The size in encoders definitions must be the same as the dimensions of the data collection.
        /// </param>
        public EncoderSimulatorForTestConfiguration(Position minimumPosition, Position maximumPosition, IReadOnlyList<EncoderDefinition> encoderDefinitions)
        {
            // The definitions are copied, so later changes to the caller's list do not affect this
            // configuration; a null argument throws from AddRange before validation runs.
            _encoderDefinitions = new List<EncoderDefinition>();
            _encoderDefinitions.AddRange(encoderDefinitions);
            _minimumPosition = new SharedPosition(minimumPosition);
            _maximumPosition = new SharedPosition(maximumPosition);
            // Positions and definitions are all checked before the constructor returns, so every
            // instance starts in a valid state.
            Validate();
        }
        
        /// <summary>
        /// Modify the patch size of this configuration.
        /// WARNING: to avoid deadlocks this method calls OnPatchSizeChanged inside a lock, so don't call this method inside the lock scope of OnPatchSizeChanged
        /// </summary>
        public void ChangePatchSize(Position minimumPosition, Position maximumPosition)
        {
            lock (_lock)
            {
                // All checks run before either bound is changed, so a rejected call leaves both
                // bounds as they were.
                ValidatePosition(minimumPosition);
                ValidatePosition(maximumPosition);
                ValidateDimensions(minimumPosition, maximumPosition, _encoderDefinitions);

                // The bounds are updated in place, so any holder of these SharedPosition instances
                // sees the new index, while the positions returned by the properties remain old
                // copies.
                _minimumPosition.ChangeIndex(minimumPosition);
                _maximumPosition.ChangeIndex(maximumPosition);

                // Handlers run while _lock is held. A handler that waits on another thread which
                // needs this lock will deadlock, but reentrant calls on the same thread succeed
                // because Monitor locks are reentrant.
                _patchSizeChangedAction?.Invoke(minimumPosition, maximumPosition);
            }
        }
        
        /// <inheritdoc />
        public void Validate()
        {
            // The properties re-enter _lock on the same thread, which is allowed for Monitor
            // locks, and each returns a fresh copy to validate.
            lock (_lock)
            {
                ValidatePosition(MinimumPosition);
                ValidatePosition(MaximumPosition);
                ValidateEncoderDefinitions(_encoderDefinitions);
                ValidateDimensions(MinimumPosition, MaximumPosition, _encoderDefinitions);
            }
        }

        /// <inheritdoc />
        public EncoderSimulatorForTestConfiguration Clone()
        {
            lock (_lock)
            {
                // The shallow copy shares _lock, _watcher, the definitions list, the
                // SharedPositions and the handler list, so changes made through the clone affect
                // the original.
                ValidateThread();
                return MemberwiseClone() as EncoderSimulatorForTestConfiguration;
            }
        }
        /// <inheritdoc />
        public ISerializableDescription GetDescription()
        {
            lock (_lock)
            {
                var name = GetType().Name;
                var parameters = new Dictionary<string, IReadOnlyCollection<string>>
                {
                    {
                        nameof(MinimumPosition),
                        MinimumPosition.Index.Select(index => $"{index}").ToArray()
                    },
                    {
                        nameof(MaximumPosition),
                        MaximumPosition.Index.Select(index => $"{index}").ToArray()
                    }

                };

                return new SerializableDescription(name, parameters);
            }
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

        /// <summary>
        /// Positions must be in patch-index units and valid; ValidateDimensions adds the checks
        /// that cover both bounds together.
        /// </summary>
        private static void ValidatePosition(Position position)
        {
            if (position == null)
            {
                throw new ArgumentNullException(nameof(position));
            }
            if (position.Unit != PositionUnitType.PatchIndex)
            {
                throw new ArgumentException($"{nameof(Position)} unit must be in {PositionUnitType.PatchIndex}");
            }
            if (!position.IsValid)
            {
                throw new ArgumentException($"{nameof(Position)} can not be empty");
            }
        }

        private static void ValidateEncoderDefinitions(List<EncoderDefinition> encoderDefinitions)
        {
            if (encoderDefinitions.Count <= 0)
            {
                throw new ArgumentException("Configuration cannot have zero encoder");
            }

            foreach (var ed in encoderDefinitions)
            {
                // StepCount is treated as a double, and anything at or below double.Epsilon is
                // rejected, so zero and negative counts both fail.
                if (ed.StepCount <= double.Epsilon)
                {
                    throw new ArgumentException($"{nameof(EncoderDefinition.StepCount)} can not be zero");
                }
            }
        }

        private static void ValidateDimensions(Position minimumPosition, Position maximumPosition, List<EncoderDefinition> encoderDefinitions)
        {
            if (minimumPosition == null)
            {
                throw new ArgumentNullException(nameof(MinimumPosition));
            }
            if (maximumPosition == null)
            {
                throw new ArgumentNullException(nameof(MaximumPosition));
            }
            if (minimumPosition.Unit != PositionUnitType.PatchIndex ||
                maximumPosition.Unit != PositionUnitType.PatchIndex)
            {
                throw new ArgumentException($"Position unit must be in {PositionUnitType.PatchIndex}");
            }
            if (minimumPosition.Dimension() == 0 ||
                maximumPosition.Dimension() == 0)
            {
                throw new ArgumentException("Position can not be empty");
            }
            if (minimumPosition.Dimension() != maximumPosition.Dimension())
            {
                throw new ArgumentException($"{nameof(MinimumPosition)} and {nameof(MaximumPosition)} should have the same dimension");
            }
            // There is one encoder definition per position dimension. For example, 2-D bounds need
            // exactly two definitions.
            if (encoderDefinitions.Count != minimumPosition.Index.Count)
            {
                throw new ArgumentException("Must have the same number of Encoder Definition than dimensions in Positions");
            }

            for (var i = 0; i < minimumPosition.Index.Count; ++i)
            {
                var minimum = minimumPosition.Index[i];
                var maximum = maximumPosition.Index[i];

                // Each axis must satisfy minimum ≤ maximum; equal bounds are allowed, giving a
                // single index on that axis.
                if (minimum > maximum)
                {
                    throw new ArgumentException(
                        $"{nameof(MinimumPosition)}[{i}] is greater than {nameof(MaximumPosition)}" +
                        $"[{i}] (e.g. {minimum} > {maximum})");
                }
            }
        }
        #endregion
    }

    internal class SharedPosition : Position
    {
        /// <summary>
        /// The unit is the source's, so Validate still rejects bounds in another unit than
        /// PatchIndex.
        /// </summary>
        internal SharedPosition(Position source) : base(source.Index, source.Unit)
        {
        }

        internal void ChangeIndex(Position source)
        {
            if (Unit != source.Unit)
            {
                throw new ArgumentException("Comparison of incompatible positions units");
            }

            // The dimension count is fixed at construction, so a patch can change its extent but
            // not its number of axes.
            if (_index.Count != source.Index.Count)
            {
                throw new ArgumentException("Incompatible positions dimensions");
            }

            for (var i = 0; i < _index.Count; ++i)
            {
                _index[i] = source.Index[i];
            }

            // The hash is taken from the source position so it stays consistent with the copied
            // index values.
            _hashCode = source.GetHashCode();
        }
    }
}
