namespace Minoza.DataComponent
{
    /// <summary>
    /// Interface of a collection of a cycle of C-Scans.
    /// This interface represent a set of <see cref="ICScanCollection"/> of an acquisition.
    /// </summary>
    public interface ICScanCycleCollection : IUltrasoundData, IReadOnlyDataCollection<uint, ICScanCollection>
    {
        /// <summary>
        /// For optimization purpose, this method copy all data into the parameter structure. See <see cref="ICScanCollection.CopyTo"/>
        /// </summary>
        /// <param name="destination">The destination buffer for which this collection is copied instead</param>
        /// <param name="destinationOffset">The destination offset</param>
        int CopyTo(CScanValue[] destination, int destinationOffset);

        /// <summary>
        /// Returns the total data Capacity of this acquisition, so the sum of <see cref="ICScanCollection.DataCapacity"/>
        /// of each <see cref="ICScanCollection"/> in this instance.
        /// </summary>
        int TotalDataCapacity { get; }
    }
}
