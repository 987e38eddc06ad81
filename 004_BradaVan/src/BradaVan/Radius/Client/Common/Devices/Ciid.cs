namespace BradaVan.Radius.Client.Common.Devices
{
    /// <summary>
    /// A static class that is used to arrange config items in a structured format.
    /// </summary>
    /// <remarks>
    /// See the @dev/CiidScheme.docx document for more detailed information about the config item ID (CIID) scheme.
    /// </remarks>
    public static class Ciid
    {
        public const int TYPE_STRING = 0;               // String
        public const int TYPE_INT = 1;                  // Integer
        public const int TYPE_BOOL = 2;                 // Boolean
        public const int TYPE_FLOAT = 3;                // float
        public const int TYPE_INT64 = 4;                // Int64
        public const int TYPE_COMBO = 5;                // string, can be used as either a string or (0-based) integer 
        /// <summary>
        /// By convention item 0 of each group holds this flag, as in ShowVoxEditOptions.
        /// </summary>
        public const int TYPE_EDITOR_SHOW = 7;          // 0|1 - should a category be displayed in the editor's left pane?
        /// <summary>
        /// Type 8 sets bit 31, so these CIIDs are negative ints.
        /// </summary>
        public const int TYPE_ACTION = 8;               // CI is an action

        /// <summary>
        /// Group IDs must fit the 7-bit group field (0-127), and item IDs likewise fit 7 bits.
        /// </summary>
        public const int GROUP_GENERAL = 1;             // Items that have no context, like GUID++ 
        public const int GROUP_VOX = 2;                 // VOX configuration
        public const int GROUP_CREW_STATION = 3;        // Main config for DEVICECREWSTATIONs and child objects
        public const int GROUP_CONTROL_HEAD_PERSISTENT = 4; // Main config for DEVICERIBCONTROLHEADs
        public const int GROUP_VOIP_DEVICE = 5;         // Main config for DEVICEVOIP
        public const int GROUP_BUFFERING = 6;           // Indicates how a VIB/VOIP device should buffer its audio streams
        /* 65 is used to indicate that the CI group is live and not persistent in the database. */
        public const int GROUP_CONTROL_HEAD_LIVE = 65;  // Display line / push button state for RIB control head devs

        /// <summary>
        /// Layout: type in bits 28-31, group in 21-27, item in 14-20, instance in 0-13. Example:
        /// MakeCiid(TYPE_INT, GROUP_VOX, 2) = 268435456 + 4194304 + 32768 = 272662528. Arguments
        /// are not range-checked, and a value wider than its field spills into the next one.
        /// </summary>
        public static int MakeCiid(int typeId, int groupId, int itemId = 0, int instanceId = 0)
        {
            return (typeId << 28) | (groupId << 21) | (itemId << 14) | instanceId;
        }

        public static int GetTypeId(CfgItem ci)
        {
            return GetTypeId(ci.Ciid);
        }

        public static int GetTypeId(int ciid)
        {
            // The 0xF mask undoes sign extension, so negative CIIDs of type 8 still return 8.
            return (ciid >> 28) & 0xF;
        }

        public static int GetGroupId(CfgItem ci)
        {
            return GetGroupId(ci.Ciid);
        }
        public static int GetGroupId(int ciid)
        {
            return (ciid >> 21) & 0x7F;
        }

        /// <summary>
        /// The instance ranges from 0 to 16383.
        /// </summary>
        public static int GetInstance(int ciid)
        {
            return (ciid & 0x3FFF);
        }

        // answers whether this ciid is equal to the definedCiid, but ignores the instance
        public static bool IsInstanceOf(int ciid, int definedCiid)
        {
            // 4294950912 is 0xFFFFC000, which keeps every bit except the 14 instance bits.
            // Example: VolumeLeft + 3 is an instance of VolumeLeft.
            return (ciid & 4294950912) == (definedCiid & 4294950912);
        }

        // General
        public static int ShowGeneralEditOptions = MakeCiid(TYPE_EDITOR_SHOW, GROUP_GENERAL, 0, 0);
        /// <summary>
        /// All definitions use instance 0; per-instance keys are formed by adding the instance, as
        /// Cis does.
        /// </summary>
        public static int PhysicalIdPrefix = MakeCiid(TYPE_STRING, GROUP_GENERAL, 1, 0);
        public static int InputGain = MakeCiid(TYPE_INT, GROUP_GENERAL, 2, 0);
        public static int OutputGain = MakeCiid(TYPE_INT, GROUP_GENERAL, 3, 0);
        public static int StockImageIndex = MakeCiid(TYPE_INT, GROUP_GENERAL, 4, 0);
        public static int IsVirtualDevice = MakeCiid(TYPE_BOOL, GROUP_GENERAL, 5, 0);
        public static int Priority = MakeCiid(TYPE_INT, GROUP_GENERAL, 6, 0);

        // VOX
        public static int ShowVoxEditOptions = MakeCiid(TYPE_EDITOR_SHOW, GROUP_VOX, 0, 0);
        public static int UseVox = MakeCiid(TYPE_BOOL, GROUP_VOX, 1, 0);
        public static int VoxOnThreshold = MakeCiid(TYPE_INT, GROUP_VOX, 2, 0);
        public static int VoxOffThreshold = MakeCiid(TYPE_INT, GROUP_VOX, 3, 0);
        public static int VoxOnSetTime = MakeCiid(TYPE_INT, GROUP_VOX, 4, 0);
        public static int VoxHangTime = MakeCiid(TYPE_INT, GROUP_VOX, 5, 0);
        public static int IgnoreVoxTimeout = MakeCiid(TYPE_INT, GROUP_VOX, 6, 0);

        // Crew station
        public static int ShowCrewStationEditOptions = MakeCiid(TYPE_EDITOR_SHOW, GROUP_CREW_STATION, 0, 0);
        public static int PttButtonMode = MakeCiid(TYPE_COMBO, GROUP_CREW_STATION, 1, 0);
        public static int VolumeLeft = MakeCiid(TYPE_INT, GROUP_CREW_STATION, 2, 0);
        public static int VolumeRight = MakeCiid(TYPE_INT, GROUP_CREW_STATION, 3, 0);
        public static int Brightness = MakeCiid(TYPE_INT, GROUP_CREW_STATION, 4, 0);
        public static int Contrast = MakeCiid(TYPE_INT, GROUP_CREW_STATION, 5, 0);
        public static int MicGain = MakeCiid(TYPE_INT, GROUP_CREW_STATION, 6, 0);
        public static int SelectedTxLine = MakeCiid(TYPE_INT, GROUP_CREW_STATION, 15, 0);
        public static int SelectedCursorLine = MakeCiid(TYPE_INT, GROUP_CREW_STATION, 16, 0);
        public static int NumConfiguredChannels = MakeCiid(TYPE_INT, GROUP_CREW_STATION, 19, 0);
        /// <summary>
        /// Values of TYPE_INT64 items are read with Cis.GetInt64.
        /// </summary>
        public static int RadiusChannelId = MakeCiid(TYPE_INT64, GROUP_CREW_STATION, 20, 0);
        public static int ListenLeftEnabled = MakeCiid(TYPE_BOOL, GROUP_CREW_STATION, 21, 0);
        public static int ListenRightEnabled = MakeCiid(TYPE_BOOL, GROUP_CREW_STATION, 22, 0);
        public static int TxInhibit = MakeCiid(TYPE_BOOL, GROUP_CREW_STATION, 23, 0);
        public static int ChannelName = MakeCiid(TYPE_STRING, GROUP_CREW_STATION, 24, 0);
        public static int PttButtonRadioSelected = MakeCiid(TYPE_BOOL, GROUP_CREW_STATION, 25, 0);

        // Control head (persistent)
        public static int RibControlLogicId = MakeCiid(TYPE_STRING, GROUP_CONTROL_HEAD_PERSISTENT, 1, 0);
        public static int ControlHeadId = MakeCiid(TYPE_STRING, GROUP_CONTROL_HEAD_PERSISTENT, 2, 0);

        // Control head (live)
        /// <summary>
        /// "CONNECTED..." while the device is linked, "ERROR:&lt;text&gt;" when it is not.
        /// </summary>
        public static int DeviceState = MakeCiid(TYPE_STRING, GROUP_CONTROL_HEAD_LIVE, 1, 0);
        public static int DisplayLine = MakeCiid(TYPE_STRING, GROUP_CONTROL_HEAD_LIVE, 11, 0);
        public static int DisplaySymbol = MakeCiid(TYPE_STRING, GROUP_CONTROL_HEAD_LIVE, 12, 0);
        /// <summary>
        /// One KDU protocol PDU (opcode and payload) as hex digits: display commands from the
        /// device, keys and results to it.
        /// </summary>
        public static int KduPdu = MakeCiid(TYPE_STRING, GROUP_CONTROL_HEAD_LIVE, 13, 0);
        public static int PushButton = MakeCiid(TYPE_ACTION, GROUP_CONTROL_HEAD_LIVE, 21, 0);

        // VoIP device
        public static int ShowVoipDeviceEditOptions = MakeCiid(TYPE_EDITOR_SHOW, GROUP_VOIP_DEVICE, 0, 0);
        public static int VoipDeviceAddress = MakeCiid(TYPE_STRING, GROUP_VOIP_DEVICE, 1, 0);
        public static int VoipServerAddress = MakeCiid(TYPE_STRING, GROUP_VOIP_DEVICE, 2, 0);
        public static int VoipMulticastTtl = MakeCiid(TYPE_INT, GROUP_VOIP_DEVICE, 3, 0);
        public static int VoipKeepAliveEnabled = MakeCiid(TYPE_BOOL, GROUP_VOIP_DEVICE, 4, 0);
        public static int VoipKeepAliveInterval = MakeCiid(TYPE_INT, GROUP_VOIP_DEVICE, 5, 0);
        public static int VoipKeepAliveResumeInterval = MakeCiid(TYPE_INT, GROUP_VOIP_DEVICE, 6, 0);
        public static int VoipKeepAlivePacketSize = MakeCiid(TYPE_INT, GROUP_VOIP_DEVICE, 7, 0);

        // Buffering
        public static int ShowBufferingEditOptions = MakeCiid(TYPE_EDITOR_SHOW, GROUP_BUFFERING, 0, 0);
        public static int OutputAudioDelay = MakeCiid(TYPE_INT, GROUP_BUFFERING, 1, 0);
    }
}
