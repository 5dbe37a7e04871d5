/*
 * Reads an extensible file in two phases. The constructor opens the file once, parses its business
 * and model setup sections into properties, and then releases it. InitializeRawCycleDataSource
 * later reopens the same path as a raw cycle stream and starts a data source that reports to the
 * caller's callback. The stream is tried as positional first and then as historical, and
 * DataPlacementType records which layout opened. GetPositions, FetchCycleDescriptors and both
 * SeekAndPushAsync overloads read through that stream, so InitializeRawCycleDataSource must run
 * before any of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Minoza.BusinessCore.Setup;
using Version = Minoza.BusinessCore.Setup.Version;
using Minoza.DataAbstraction.RAWCycleDataFile;
using Minoza.DataComponent;
using Minoza.DataComponent.RawData;
using Minoza.Foundation.ExtensibleFile;
using Minoza.Foundation.ExtensibleFile.Headers;
using Minoza.FileAccess;
using Minoza.Model.Setup;

namespace Minoza.Ultrasound
{
    /// <summary>
    /// The ExtensibleFileReader is a helper class that reads the business setup, the model setup
    /// and the raw cycle data of an extensible file
    /// </summary>
    public class ExtensibleFileReader : IDisposable
    {
        /// <summary>
        /// Kept so that OpenRawCycleStream can reopen the file after the constructor has released
        /// it.
        /// </summary>
        private readonly string _filePath;

        /// <summary>
        /// Replaced by each open attempt in OpenRawCycleStream, so it refers to the file instance
        /// created last.
        /// </summary>
        private ExtensibleFile _extFile;
        /// <summary>
        /// Stays null until OpenRawCycleStream runs; the playback methods below dereference it
        /// without a check.
        /// </summary>
        private RawCycleStream _rawCycleStream;
        private IRawCycleDataSource _rawCycleDataSource;

        /// <summary>
        /// Null when the file has no business setup section.
        /// </summary>
        public BusinessSetup BusinessSetup { get; set; }
        public ModelSetup ModelSetup { get; set; }
        public RawCycleDataPlacementType DataPlacementType { get; set; }
        /// <summary>
        /// Set only from the business setup section header; stays unassigned when that section is
        /// absent.
        /// </summary>
        public Version FileVersion { get; set; } 

        /// <summary>
        /// Business setup binary Guid
        /// </summary>
        private readonly Guid _businessSetupSection = new Guid("6B0CED33-E956-4804-BD37-2C745E6B3230");

        /// <summary>
        /// Model setup binary Guid
        /// </summary>
        private readonly Guid _modelSetupSection = new Guid("61B2E912-526E-467D-AF4B-33CF08299A12");

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensibleFileReader"/> class.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public ExtensibleFileReader(string filePath)
        {
            _filePath = filePath;

            // The setup sections are always read with the positional file type, whichever layout
            // the raw cycle stream later opens with.
            _extFile = new ExtensibleFile(ExtensibleFile.ExtensibleFileType.Positional, ChecksumType.ChecksumDisable, false);
            _extFile.Open(_filePath, System.IO.FileMode.Open, -1L, true, false, System.IO.FileShare.None);

            try
            {
                // Both reads need _extFile open, so they must run before the finally block
                // releases it.
                BusinessSetup = ReadBusinessSetup();
                ModelSetup = ReadModelSetup();
            }
            finally
            {
                // The file was opened with FileShare.None, so it must be released here, even when
                // a read throws, or the later reopen in OpenRawCycleStream would collide with this
                // handle.
                _extFile?.Dispose();
            }
        }

        public void InitializeRawCycleDataSource(IRawCycleDataSourceCallBack readerCallBack)
        {
            // On return, _rawCycleStream is open in one of the two layouts; otherwise this call
            // throws.
            OpenRawCycleStream();

            var dataSourceStream = _rawCycleStream.DataSourceStream;
            _rawCycleDataSource = dataSourceStream.CreateDataSource();
            // The callback is attached before Start, so data produced once the source runs has a
            // receiver.
            _rawCycleDataSource.SetCallBack(readerCallBack);
            _rawCycleDataSource.Start();
        }

        public void Dispose()
        {
            // Releases in reverse order of creation: first the data source, then the stream that
            // reads the file, then the file itself. Running sources are stopped and open streams
            // are closed before they are disposed.
            if (_rawCycleDataSource != null)
            {
                if (_rawCycleDataSource.IsRunning())
                    _rawCycleDataSource.Stop();

                _rawCycleDataSource.Dispose();
            }
            if (_rawCycleStream != null)
            {
                if (_rawCycleStream.IsOpen())
                    _rawCycleStream.Close();
                _rawCycleStream.Dispose();
            }
            _extFile?.Dispose();
        }

        /// <summary>
        /// Tries parse BusinessSetup from _filepath using the first section matching the setup GUID
        /// </summary>
        private BusinessSetup ReadBusinessSetup()
        {
            BusinessSetup businessSetup = null;
            // Without this section the method returns null and leaves FileVersion untouched.
            if (_extFile.SectionGuids.Contains(_businessSetupSection))
            {
                // Passes 0 where SectionAllocator passes a computed cache size.
                using (var sectionReader = _extFile.GetSectionReader(_businessSetupSection, 0, true))
                {
                    // The header's Qualifier maps to Type and Revision maps to Build. For example,
                    // header 2.1 with revision 7 gives Major 2, Minor 1, Build 7.
                    var fileVersion = new Version
                    {
                        Major = sectionReader.Version.Major,
                        Minor = sectionReader.Version.Minor,
                        Type = sectionReader.Version.Qualifier,
                        Build = sectionReader.Version.Revision
                    };
                    FileVersion = fileVersion;
                    var serializedBusinessSetup = sectionReader.ReadAllBytes();
                    // businessSetup receives the parser's out value; the collected errors stay
                    // local to this call.
                    Minoza.FileAccess.MemoryParser.TryParseBusiness(serializedBusinessSetup, fileVersion,
                        out businessSetup, out List<string> errors);
                }
            }

            return businessSetup;
        }

        /// <summary>
        /// Tries parse ModelSetup from _filepath using the first section matching the setup GUID
        /// </summary>
        private ModelSetup ReadModelSetup()
        {
            ModelSetup modelSetup = null;
            if (_extFile.SectionGuids.Contains(_modelSetupSection))
            {
                using (var sectionReader = _extFile.GetSectionReader(_modelSetupSection, 0, true))
                {
                    // Uses the same field mapping as the business setup, but into the model
                    // setup's own Version type, and the result is not stored in FileVersion.
                    var fileVersion = new Minoza.Model.Setup.Version
                    {
                        Major = sectionReader.Version.Major,
                        Minor = sectionReader.Version.Minor,
                        Type = sectionReader.Version.Qualifier,
                        Build = sectionReader.Version.Revision
                    };

                    var serializedModelSetup = sectionReader.ReadAllBytes();
                    Minoza.FileAccess.MemoryParser.TryParseModel(serializedModelSetup, fileVersion, out modelSetup,
                        out List<string> errors);
                }
            }
            return modelSetup;
        }

        /// <summary>
        /// Opens the raw cycle stream.
        /// </summary>
        private void OpenRawCycleStream()
        {
            // First attempt uses the positional layout. On success it records the layout and
            // returns before the historical attempt.
            try
            {
                _extFile = new ExtensibleFile(ExtensibleFile.ExtensibleFileType.Positional, ChecksumType.ChecksumDisable, false);
                _extFile.Open(_filePath, System.IO.FileMode.Open, -1L, true, false, System.IO.FileShare.None);
                _rawCycleStream = new RawCycleStream(RawCycleDataPlacementType.POSITIONAL);
                var sectionAllocator = new SectionAllocator(_extFile, _filePath);
                _rawCycleStream.Open(sectionAllocator, RawCycleStreamMode.READ);
                DataPlacementType = RawCycleDataPlacementType.POSITIONAL;
                return;
            }
            catch (Exception)
            {
                // Releases what this attempt created before the historical attempt, because the
                // file is opened with FileShare.None.
                _rawCycleStream?.Dispose();
                _extFile?.Dispose();
            }

            try
            {
                // Second attempt uses the historical layout on a fresh file instance.
                _extFile = new ExtensibleFile(ExtensibleFile.ExtensibleFileType.Historical, ChecksumType.ChecksumDisable, false);
                _extFile.Open(_filePath, System.IO.FileMode.Open, -1L, true, false, System.IO.FileShare.None);
                _rawCycleStream = new RawCycleStream(RawCycleDataPlacementType.HISTORICAL);
                var sectionAllocator = new SectionAllocator(_extFile, _filePath);
                _rawCycleStream.Open(sectionAllocator, RawCycleStreamMode.READ);
                DataPlacementType = RawCycleDataPlacementType.HISTORICAL;
            }
            catch (Exception)
            {
                _rawCycleStream?.Dispose();
                _extFile?.Dispose();
            }

            // After both attempts, a stream that was never created or did not open is reported as
            // an exception.
            if (_rawCycleStream == null)
                throw new Exception("Can't create raw cycle stream.");

            if (!_rawCycleStream.IsOpen())
                throw new Exception("Raw cycle stream is not opened.");
        }

        /// <summary>
        /// Gets the positions.
        /// </summary>
        public IPositionCollection GetPositions()
        {
            // Covers every position in natural order; the ranged SeekAndPushAsync uses the same
            // factory call to count positions.
            IPositionCollectionFactory factory = _rawCycleStream.DataSourceStream.PositionCollectionFactory();
            IPositionCollection rawCyclePositions = factory.CreateNaturalOrderPositionCollection();
            return rawCyclePositions;
        }

        /// <summary>
        /// Fetch only descriptors to get cycles count
        /// </summary>
        public void FetchCycleDescriptors()
        {
            Position firstPosition = _rawCycleStream.DataSourceStream.GetFirstPosition();

            IPositionCollectionFactory factory = _rawCycleStream.DataSourceStream.PositionCollectionFactory();
            // A subset from the first position to itself, so exactly one position is pushed.
            IPositionCollection rawCyclePositions = factory.CreateNaturalOrderPositionCollectionSubset(firstPosition,
                firstPosition);
            IPlayBackTransaction transaction = _rawCycleStream.DataSourceStream.SeekAndPushAsync(rawCyclePositions,
                null, 1);
            // Blocks on the transaction with a 5-second limit; the SeekAndPushAsync overloads
            // allow 30 seconds.
            transaction.Wait(TimeSpan.FromSeconds(5));
        }

        /// <summary>
        /// Seeks and pushes all positions in the file.
        /// </summary>
        public void SeekAndPushAsync()
        {
            IPositionCollection rawCyclePositions = GetPositions();
            // Pushes every position, then blocks for up to 30 seconds before returning.
            IPlayBackTransaction transaction =
                _rawCycleStream.DataSourceStream.SeekAndPushAsync(rawCyclePositions, null, 1);
            transaction.Wait(TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// Seeks and pushes the positions between the specified from and to.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        public void SeekAndPushAsync(int from, int to)
        {
            var factory = _rawCycleStream.DataSourceStream.PositionCollectionFactory();
            var positionCollection = factory.CreateNaturalOrderPositionCollection();
            // Clamps to to the last index. For example, with 100 positions and to = 250, the
            // subset runs from from to 99; from itself is not clamped.
            to = Math.Min(positionCollection.Count() - 1, to);
            IPositionCollection rawCyclePositions = factory.CreateNaturalOrderPositionCollectionSubset(new Position(from),
                new Position(to));
            IPlayBackTransaction transaction = _rawCycleStream.DataSourceStream.SeekAndPushAsync(rawCyclePositions,
                null, 1);
            transaction.Wait(TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// Container for Position and raw cycle data
        /// </summary>
        public struct CycleDataPosition
        {
            public Position Position;
            public IRawCycleData RawCycleData;

            public CycleDataPosition(Position pos, IRawCycleData rawCycleData)
            {
                Position = pos;
                RawCycleData = rawCycleData;
            }
        }
    }
}
