using System.Runtime.CompilerServices;
using Tizen;

namespace Tizen.TV.System.Manager
{
    public enum PowerState
    {
        Normal, /**< Active */
        PictureOff, /**< Active and turn off the display output. Exclusive with POWER_STATE_NORMAL */
        Standby,
        Off
    }

    public enum PowerOffReason
    {
        ToSuspend = (0x1 << 30),
        IgnoreLock = (0x1 << 29),
        OFFTimer = 0x01,
        SleepTimer, // Off Timer0x20
        PowerKey,  // Off Timer0x20
        OFFMessage, // Off Timer0x20
        NoSignal, // Off Timer0x20
        FanError, // Off Timer0x20
        NoScheduleToRecord, // Off Timer0x20
        OnTimerNoInput, // Off Timer(Power Off from On timer power on when no input for 2 hours)0x20
        AVControl, // Off Timer0x20
        MFMDPMS, // Off Timer0x20
        AutoPowerOff, // Off Timer(Power Off after 4hours)0x20
        Upgrade, // S/W Upgrade0x20
        ServiceReset, // Off Timer0x20
        FactoryReset, // Off Timer0x20
        DataSync, // Off Timer(Data sync with other device)
        OCM, // OCM
        Max
    }

    public struct PowerOffInfo
    {
        public int reason;
        public int offType;
        public bool inactiveMode;
    }

    public enum PowerError
    {
        /// <summary>
        /// No error
        /// <summary>
        None = 0,        
        /// <summary>
        /// I/O error
        /// <summary>
        IOError = -5,
        /// <summary>
        /// No such file  
        /// <summary>
        NoSuchFile = -6,        
        /// <summary>
        /// Invalid parameter
        /// <summary>
        InvalidParameter = -22,        
        /// <summary>
        /// Already in progress
        /// <summary>
        AlreadyInProgress = -114,
        /// <summary>
        /// Try Again
        /// <summary>
        WouldBlock = -11,
        /// <summary>
        /// Failed to lock lockfile
        /// <summary>
        LockFailed = -1073741824,       
        /// <summary>
        /// Failed to unlock lockfile
        /// <summary>
        UnlockFailed = LockFailed,        
        /// <summary>
        /// Generic operation failed
        /// <summary>
        OperationFailed = -1,
        /// <summary>
        /// Unknown error
        /// <summary>
        Unknown = LockFailed,
    }

    // @enum power_masterpower_on_e : Power ON Info (MP ON / SP ON)
    public enum PowerMasterPowerOn
    {
        PowerOnByOtherReason, // Power ON by event from other device (ex, PVR, BD, IPSetup)
        PowerOnByMasterPower // Power ON to the output of the receiver by Master Power key
    }

    public enum PowerWakeupReason
    {
        Master = 0,
        RemoteController = 1,
        OnTimer  = 2,
        FactoryMode = 3,
        PasswordReset = 4,
        OnUpgrade = 5,
        Key0 = 6,
        Key1 = 7,
        Key2 = 8,
        Key3 = 9,
        Key4 = 10,
        Key5 = 11,
        Key6 = 12,
        Key7 = 13,
        Key8 = 14,
        Keu9 = 15,
        KeySourceTV = 16,
        KeySourcePC = 17,
        RecordTimer = 20,
        GemstarDownload = 23,
        AdjustTime = 26,
        CommonDataDownload = 28,
        StandbyTimer = 30,
        PanelPowerKey = 32,
        BackgroundEPG = 33,
        PowerWakeupFactoryViewMode = 34,
        RebootForRemoteAccess = 35,
        SmartGuideDownload = 36,
        OneConnectNotConnected = 37,
        CompanionStandby = 38,    /** Find fail by hot standby. <br> */
        PrePowerOn = 39,
        MorningBrief = 40,
        MobilePowerOnBT = 41,
        WakeUpReserved = 42,
        Youtube = 43,
        WebCasting = 44,
        WowlanPulse4 = 45,
        WowlanPulse5 = 46,
        WowlanPulse6 = 47,
        WowlanPulse7 = 48, 
        WowlanPulse8 = 49,
        StandbyReboot = 50,
        MotionSensor = 51,
        MasterStandbyBoot = 52,
        IOTKeepAlive = 53,
        Zigbee = 54,
        EPhyAnypacket = 55,
        EPhyMagicPacket = 56,
        LFDNetworkStandby = 57,
        LFDDSTUpdate = 58,
        LFDSetOnTimer = 59,
        LFDPowerOnSource = 60,
        LFDLLDPMode = 61,
    }

    public enum PowerWakeupState
    {
        Normal = 0,
        PictureOFF = 1,
        Standby = 2,
    }

    public enum PowerOffType
    {
        NoPowerOff = 0,
        PowerOff = 1,
        ReStart = 2
    }
}
