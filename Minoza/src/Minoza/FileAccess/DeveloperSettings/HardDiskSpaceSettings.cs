namespace Minoza.FileAccess.DeveloperSettings
{
    public class HardDiskSpaceSettings
    {
        /// <summary>
        /// Defaults to false, as do both Force flags, since the constructor leaves them unset.
        /// </summary>
        public bool IsEnable { get; set; }

        public bool ForceHasReachedCriticalSpace { get; set; }

        /// <summary>		  
        /// Allows to tell that min file size reached the warning space value and simulate it at this value.   
        /// </summary>		              	
        public bool ForceHasReachedWarningSpace { get; set; }

        /// <summary>		              
        /// To set a 'Space left on Disk' in Giga Byte according to specific scenarios. For example, we could test 1 Go..
        /// </summary>		              
        public float SpaceLeftOnDiskInGigaByte { get; set; }

        /// <summary> 
        /// To simulate the file size generated after an acquisition for specific scenarios.    
        /// </summary> 
        public float MinimumFileSizeInGigaByte { get; set; }

        /// <summary>		              	
        /// To simulate the file size generated after an acquisition for specific scenarios.          	
        /// </summary>		              	
        public float MaximumFileSizeInGigaByte { get; set; }

        /// <summary>
        /// To set a 'Warning Space Size' in Giga Byte according to specific scenarios. For example, we could test 1 Go..
        /// </summary>
        public float WarningSpaceSizeInGigaByte { get; set; }
    
        /// <summary>
        /// To set a 'Critical Space Size' in Giga Byte according to specific scenarios. For example, we could test 1 Go..
        /// </summary>
        public float CriticalSpaceSizeInGigaByte { get; set; }

        /// <summary>
        /// XmlSerializer runs this constructor before reading, so these values also fill any
        /// element missing from the file. All sizes are in gigabytes. The default 4.5 left on disk
        /// is above both the 4.0 warning size and the 0.5 critical size.
        /// </summary>
        public HardDiskSpaceSettings()
        {
            SpaceLeftOnDiskInGigaByte = 4.5f;
            MinimumFileSizeInGigaByte = 0.5f;
            MaximumFileSizeInGigaByte = 3.5f;
            WarningSpaceSizeInGigaByte = 4.0f;	
            CriticalSpaceSizeInGigaByte = 0.5f;
        }
    }
}
