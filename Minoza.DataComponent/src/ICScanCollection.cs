namespace Minoza.DataComponent
{
    /// <summary>
    /// Interface of a C-Scan collection of an acquisition. It is a set of C-Scans.
    /// </summary>
    public interface ICScanCollection : IUltrasoundData, IReadOnlyDataCollection<uint, ICScanValue>
    {
        /// <summary>
        /// For optimization purpose, this method copy all data of this collection into the parameter structure 
        /// </summary>
        /// <param name="destination">The destination buffer for which this collection is copied instead</param>
        /// <param name="destinationOffset">The destination offset</param>
        /// <returns>The data capacity copied</returns>
        int CopyTo(CScanValue[] destination, int destinationOffset);
    }
}
