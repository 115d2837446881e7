using nsBelraTra.Devices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace nsBelraTra
{
    public delegate void ModelNumberChangedEventHandler(string sNewModelNumber);
    public delegate void OnlineStatusChangedEventHandler(bool NewState);

    /// <summary>
    /// SHOW is -1 instead of 1, the same negative pattern used by the other flag enums in this
    /// namespace.
    /// </summary>
    public enum VisibilityType
    {
        SHOW = -1,
        HIDE = 0
    }

    /// <summary>
    /// Contract every drive model implements so forms can work with any device through tags,
    /// register addresses and events.
    /// </summary>
    public interface IObribexDevice
    {
        /// <summary>
        /// Raised when GoOnline or GoOffline changes Online, with the new state.
        /// </summary>
        event OnlineStatusChangedEventHandler OnlineStatusChanged;
        /// <summary>
        /// Reports a tag's new raw value, before any unit scaling.
        /// </summary>
        event ValueUpdatedEventHandler ValueUpdated;
        event BackTrackLinkChangedEventHandler BackTrackLinkedChanged;
        event VisibilityChangedEventHandler VisibilityChanged;
        event ModelNumberChangedEventHandler ModelNumberChanged;
        event ApplicableChangedEventHandler ApplicableChanged;


        /// <summary>
        /// Called on each polling interval to refresh values read from the device.
        /// </summary>
        void Execute();                      // for intervals of polled data updating
        void GoOnline();
        void GoOffline();
        bool Online { get; }
        /// <summary>
        /// IgnoreAddress lets a caller leave one register out of the link search.
        /// </summary>
        string GetTargetLink(int RegisterAddress, int IgnoreAddress);             // Given a Register address, return tags they are linked to
        string CalculateTag(int ModbusAddress);             // Calculate the tag of an address that has been linked
        /// <summary>
        /// Returns the address of a free internal link slot as a string.
        /// </summary>
        string GetNextFreeInternalLink();                   // short int value containing internal link address of a free link location
        /// <summary>
        /// Takes a group, block and index string and turns it into the bus register address.
        /// </summary>
        int CalculateRegisterAddress(string GroupBlockIndex);               // calculates modbus address          
        int CalculateBlock(String Tag);                 // 1,2,3,4 
        int RemoveLink(string Tag);                         // removes internal link 
        string FullName { get; }                            // Full name for device (eg, Elite Pro Drive)
        string ShortName { get; }                           // short name for device  (eg, elp)
        /// <summary>
        /// Tells whether ICR parameters may be written while the drive is running.
        /// </summary>
        bool AllowIcrEdits();									// True if some parameters can be modified while device is running
        bool IsValidTag(string Tag);
        string DeviceType { get; }
        string SoftwareFirmwareVersion { get; }
        string DeviceFirmwareVersion { get; }
        string ModelNumberString { get; }
        string FileExtension { get; }
        string FileFilter { get; }
        string Notes { get; set; }
        string ManualFileName { get;  }
        byte DeviceAddress { get; set; }
        bool FileNeedsSaving { get; set; }
        bool SaveValuesToFile(string FileName);         // returns true on failure
        /// <summary>
        /// The result object carries the outcome of loading, not only success or failure.
        /// </summary>
        clsOpenFileResult OpenAndAssignValuesFromFile(string FileName);
        ImageList ImageList1 { get; }
        string UsbSearchString { get; }
        /// <summary>
        /// When true, a write sends every parameter instead of only the changed ones.
        /// </summary>
        bool WriteAllParameters { get; set; }
        bool IsDeviceRunning();
        Groups CalculateGroup(string Tag);

        // Indexers aren't inherited in interface 
        clsParameter this[string Tag] { get; set; }     // Indexer.  Pass in Parameter Tag

        /// <summary>
        /// Count of entries held in the parameter table.
        /// </summary>
        int Length { get; }     // number of items in Value matrix
        List<GroupBlockItem> MenuGroups { get; }    // A, B, C etc.  These correspond to Groups enum
        List<GroupBlockItem> MenuBlocks { get; }    // MENU1, MENU2, MENU3, etc.
        /// <summary>
        /// Parameters keyed by tag; a SortedList keeps them in tag order and rejects duplicate
        /// tags.
        /// </summary>
        SortedList<string, clsParameter> Params { get; set; }

        // current firmware (network)
        string NetworkCkfaFileName { get; }  // CKFA file (coordination file)
        string NetworkAppFileName { get; }  // app file name.  Just the file name of the application file, not including its path

        // firmware stored on local machine
        string LocalCkfaFileName { get; }  // CKFA file (coordination file).  Just the corodination file name, not its path.
        string LocalVersionPath { get; }  // app file name.  Just the app file name, not its path

        // firmware to be loaded into drive
        string LocalAppFileName { get; }

        bool SupportFaultResetButton { get; }

        /// <summary>
        /// Each product id is the code that tells the drive families apart.
        /// </summary>
        ProductIds ProductId {get;}

        /// <summary>
        /// Icons drawn for read and write state; they must be 16x16 pixels.
        /// </summary>
        Bitmap BitmapRead { get; }  // sent to / from device (OFF - 0) Bitmap will be only  16x16 pixels
        Bitmap BitmapWrite { get; } // sent to / from device (On - 1)
    }   // interface
}
