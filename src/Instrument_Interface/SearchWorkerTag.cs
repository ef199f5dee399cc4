/*
 * Holds the identity and feature flags of one instrument found on a serial port, and is used as
 * the value of a device list item. The copy constructor copies every property one by one.
 */
using System;
using System.IO.Ports;

namespace Lanrotia.NoiseSafe.Instrument_Interface
{
    /// <summary>
    /// A class to store state information on the com port search thread e.g.
    /// Which COM port the device was found on
    /// Status information of the device
    /// Serial number
    /// etc. 
    /// </summary>
    public class SearchWorkerTag
    {
        public String Version { get; set; }
        public String PortName { get; set; }
        public String SerialNumber { get; set; }
        public string Model { get; set; }
        public string Firmware { get; set; }
        public bool SupportsOneMinuteProfile { get; set; }
        public bool SupportsAudio { get; set; }
        public bool SupportsOctave { get; set; }
        public bool SupportsConfigMenu { get; set; }
        public bool SupportsBluetooth { get; set; }
        public bool SupportsBluetoothUpdate { get; set; }
        public bool SupportsD2D3 { get; set; }
        /// <summary>
        /// A tag built with the parameterless constructor has IsValid false and every Supports flag
        /// false until they are set.
        /// </summary>
        public bool IsValid { get; set; }

        public SearchWorkerTag()
        {
        }

        /// <summary>
        /// All thirteen properties are copied here, so a property added to the class must also be
        /// added here, or copies will leave it at its default. A null tagIn throws
        /// NullReferenceException.
        /// </summary>
        public SearchWorkerTag(SearchWorkerTag tagIn) : this()
        {
            this.Version = tagIn.Version;
            this.PortName = tagIn.PortName;
            this.SerialNumber = tagIn.SerialNumber;
            this.Model = tagIn.Model;
            this.Firmware = tagIn.Firmware;
            this.SupportsOneMinuteProfile = tagIn.SupportsOneMinuteProfile;
            this.SupportsAudio = tagIn.SupportsAudio;
            this.SupportsOctave = tagIn.SupportsOctave;
            this.SupportsConfigMenu = tagIn.SupportsConfigMenu;
            this.SupportsBluetooth = tagIn.SupportsBluetooth;
            this.SupportsBluetoothUpdate = tagIn.SupportsBluetoothUpdate;
            this.SupportsD2D3 = tagIn.SupportsD2D3;
            this.IsValid = tagIn.IsValid;
        }

    }   // SearchWorkerTag

}   // Instrument_Interface
