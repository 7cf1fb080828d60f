/*
 * Declares the managed side of the interop boundary with SIPClient.dll. Enums name the integer
 * states, media types, codecs and reasons. Two structs copy native structures field for field.
 * Delegate types paired with static extern registration functions let the native library call back
 * into managed code. None of the callback signatures uses these enums: states, types and codes
 * arrive as plain ints, so callers cast them to the enum whose numbering fits, and similar-looking
 * enums number their members differently.
 */
using System;
using System.Runtime.InteropServices;
namespace NorriRix.SIP
{
    /// <summary>
    /// Members have no explicit values, so they are numbered from 0 in declared order: None is 0
    /// and Ringing is 5.
    /// </summary>
    public enum TORLEVIACallState
    {
        TORLEVIACallStateNone,
        TORLEVIACallStateInCall,
        TORLEVIACallStateHungup,
        TORLEVIACallStateConnected,
        TORLEVIACallStateConnecting,
        TORLEVIACallStateRinging
    }
    public enum TORLEVIARegisterState
    {
        TORLEVIARegisterStateNone,
        TORLEVIARegisterStateRegistering,
        TORLEVIARegisterStateRegistered,
        TORLEVIARegisterStateUnregistered
    }

    public enum CallState
    {
        CS_IDLE,
        CS_CONNECTING,
        CS_CONNECTED,
        CS_TERMINATED
    }
    public enum CallType
    {
        CT_VRS,
        CT_P2P
    }
    public enum CNVUIButtonType
    {
        TORLEVIAAccept,
        TORLEVIACancel,
        TORLEVIAIgnore,
        TORLEVIAHungup,
        TORLEVIAEndCall
    }
    /// <summary>
    /// The explicit -1 keeps Unknown outside the 0 and 1 used for transmitter and receiver.
    /// </summary>
    public enum _MEDIA_STREAM_DIRECTION
    {
        MEDIA_STREAM_DIRECTION_UNKNOWN = -1,
        MEDIA_STREAM_TRANSMITTER = 0,
        MEDIA_STREAM_RECEIVER = 1
    }
    /// <summary>
    /// Audio is 1 here but 0 in RvV2oipMediaType, so an integer taken from one enum must not be
    /// cast to the other; 0 here means unknown.
    /// </summary>
    public enum RVV2OIP_MEDIATYPE
    {
        RVV2OIP_MEDIATYPEUNKNOWN = 0,
        RVV2OIP_MEDIATYPEAUDIO = 1,
        RVV2OIP_MEDIATYPEVIDEO = 2,
        RVV2OIP_MEDIATYPESECONDVIDEO = 3
    }
    public enum _NW_QUALITY
    {
        NW_QUALITY_UNDEFINED = 0,
        NW_QUALITY_POOR = 1,
        NW_QUALITY_FAIR = 2,
        NW_QUALITY_GOOD = 3
    }
    /// <summary>
    /// Codes run from -1 to 7 here, while SIPEnum.mRvV2oipMediaVideoResolution uses its own table,
    /// where 7 gives 640x480 rather than a 1080p label.
    /// </summary>
    public enum _VIDEO_RESOLUTION
    {
        _VIDEO_RESOLUTION_UNKNOWN = -1,
        _VIDEO_RESOLUTION_QCIF = 0,
        _VIDEO_RESOLUTION_CIF = 1,
        _VIDEO_RESOLUTION_VGA = 2,
        _VIDEO_RESOLUTION_4CIF = 3,
        _VIDEO_RESOLUTION_SVGA = 4,
        _VIDEO_RESOLUTION_720p = 5,
        _VIDEO_RESOLUTION_SXGA = 6,
        _VIDEO_RESOLUTION_1080p = 7
    }
    /// <summary>
    /// Values are explicit from -1 to 15; SIPEnum.mRvV2oipMediaCodecType numbers its codes in its
    /// own way, where 6 gives FEC while 6 here is MEDIA_CODEC_G7231.
    /// </summary>
    public enum _MEDIA_CODEC_TYPE
    {
        MEDIA_CODEC_NOT_SUPPORTED = -1,
        MEDIA_CODEC_H264 = 0,
        MEDIA_CODEC_G711_PCMU = 1,
        MEDIA_CODEC_G711_PCMA = 2,
        MEDIA_CODEC_G722 = 3,
        MEDIA_CODEC_G7221 = 4,
        MEDIA_CODEC_G729 = 5,
        MEDIA_CODEC_G7231 = 6,
        MEDIA_CODEC_G728 = 7,
        MEDIA_CODEC_AMR = 8,
        MEDIA_CODEC_G723 = 9,
        MEDIA_CODEC_G729AB = 10,
        MEDIA_CODEC_H261 = 11,
        MEDIA_CODEC_H263 = 12,
        MEDIA_CODEC_INBAND_DTMF = 13,
        MEDIA_CODEC_AUDIO_PARITY_FEC = 14,
        MEDIA_CODEC_H264_TSVC = 15

    }
    /// <summary>
    /// After Audio = 0 the rest follow implicitly, so Video is 1 and BfcpUdp is 4, the same codes
    /// SIPEnum.mRvV2oipMediaType labels for 0 to 4.
    /// </summary>
    public enum RvV2oipMediaType
    {
        RvV2oipMediaTypeUnknown = -1,
        RvV2oipMediaTypeAudio = 0,
        RvV2oipMediaTypeVideo,
        RvV2oipMediaTypeSecondVideo,
        RvV2oipMediaTypeBfcpTcp,
        RvV2oipMediaTypeBfcpUdp,
    };
    /// <summary>
    /// Unknown is -1 and MIC starts the implicit count at 0, so SCREEN_CAPTURE is 4.
    /// </summary>
    public enum RvV2oipClientDeviceType
    {
        RV_V2OIP_DEVICE_UNKNOWN = -1,
        RV_V2OIP_DEVICE_MIC,
        RV_V2OIP_DEVICE_CAMERA,
        RV_V2OIP_DEVICE_SCREEN,
        RV_V2OIP_DEVICE_SPEAKER,
        RV_V2OIP_DEVICE_SCREEN_CAPTURE
    };
    
    public enum RCCallType
    {
        RC_NONE,
        RC_P2P_INCOMING,
        RC_P2P_OUTGOING,
        RC_VRS_INCOMING,
        RC_VRS_OUTGOING
    }

    /// <summary>
    /// Implicit numbering from 0: Connected is 5 and Redirected is 8.
    /// </summary>
    public enum RvV2oipCallState
    {
        RvV2oipCallStateIdle,
        RvV2oipCallStateOffering,
        RvV2oipCallStateInviting,
        RvV2oipCallStateAuthenticating,
        RvV2oipCallStateProceeding,
        RvV2oipCallStateConnected,
        RvV2oipCallStateDropping,
        RvV2oipCallStateDisconnected,
        RvV2oipCallStateRedirected
    }
    /// <summary>
    /// Numbered 0 to 10 in declared order; Unknown is the last value, not -1.
    /// </summary>
    public enum RvV2oipCallStateReason
    {
        RvV2oipCallStateReasonIdle,
        RvV2oipCallStateReasonLocalDisconnect,
        RvV2oipCallStateReasonRemoteDisconnect,
        RvV2oipCallStateReasonLocalRejected,
        RvV2oipCallStateReasonRemoteRejected,
        RvV2oipCallStateReasonRemoteBusy,
        RvV2oipCallStateReasonNoReply,
        RvV2oipCallStateReasonAuthFailed,
        RvV2oipCallStateReasonNetworkError,
        RvV2oipCallStateReasonInternalError,
        RvV2oipCallStateReasonUnknown
    }
    /// <summary>
    /// Initialized is -1 and Idle is pinned to 0, so Registered is 3 and Max is 9;
    /// SIPEnum.mRvV2oipIdentityRegState maps the same integers to these member names.
    /// </summary>
    public enum identityRegState
    {
        RvV2oipIdentityRegStateInitialized = -1,
        RvV2oipIdentityRegStateIdle = 0,
        RvV2oipIdentityRegStateRegistering,
        RvV2oipIdentityRegStateDiscovered,
        RvV2oipIdentityRegStateRegistered,
        RvV2oipIdentityRegStateNotRegistered,
        RvV2oipIdentityRegStateAuthenticating,
        RvV2oipIdentityRegStateUnregistering,
        RvV2oipIdentityRegStateRedirected,
        RvV2oipIdentityRegStateTerminated,
        RvV2oipIdentityRegStateMax
    }
    public enum identityRegReason
    {
        RvV2oipIdentityRegReasonIdle,
        RvV2oipIdentityRegReasonRefresh,
        RvV2oipIdentityRegReasonServerAddressNotConfigured,
        RvV2oipIdentityRegReasonServerRejected,
        RvV2oipIdentityRegReasonNoReply,
        RvV2oipIdentityRegReasonAuthFailed,
        RvV2oipIdentityRegReasonNetworkError,
        RvV2oipIdentityRegReasonInternalError,
        RvV2oipIdentityRegReasonUnknown
    }
    /// <summary>
    /// Groups the native struct layouts, the callback delegate types and the entry points that
    /// register each callback.
    /// </summary>
    public class SIPImports
    {
        /// <summary>
        /// Sequential layout with Pack = 1 puts the fields in declared order with no padding, so
        /// order and sizes must match the native struct exactly; moving or retyping one field
        /// shifts every later field. UnmanagedType.Bool is a 4-byte BOOL and the rest are 4-byte
        /// integers, so the struct is 17 four-byte fields, 68 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RvV2oipMediaStreamInfo
        {
            // true if info is valid
            [MarshalAs(UnmanagedType.Bool)]
            public bool isValid;
            // rvExtrav2oipMediaType
            [MarshalAs(UnmanagedType.I4)]
            public int mediaType;
            // rvExtrav2oipMediaStreamDirection
            [MarshalAs(UnmanagedType.I4)]
            public int direction;
            // rvExtrav2oipCodecType
            [MarshalAs(UnmanagedType.I4)]
            public int codecType;
            // rvExtrav2oipResolution
            [MarshalAs(UnmanagedType.I4)]
            public int resolution;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 frameWidth;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 frameHeight;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 frameRate;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 bandwidth;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 totalPacketLoss;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 periodicPacketLossPercent;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 jitter;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 FlowControlRequests;
            [MarshalAs(UnmanagedType.I4)]
            public UInt32 FlowControlLastValue;
            /// <summary>
            /// No MarshalAs here; an int marshals as 4 bytes by default, the same width as its
            /// neighbours.
            /// </summary>
            public int fastUpdateRequestsCounter;
            [MarshalAs(UnmanagedType.Bool)]
            public bool isEncrypted;

            [MarshalAs(UnmanagedType.Bool)]
            public bool isActive;
        };
        /// <summary>
        /// Also packed with no padding: after the 4-byte code come two 8-byte doubles and three
        /// LPStr fields, which are pointers to ANSI strings that the marshaler converts to managed
        /// strings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RvV2oipClientNotifierData
        {
            [MarshalAs(UnmanagedType.I4)]
            public int _notificationCode;         ///< Notification code 
            [MarshalAs(UnmanagedType.R8)]
            public double _notificationSeverity;  ///< Notification severity level
            [MarshalAs(UnmanagedType.R8)]
            public double _notificationUserAddressed; ///< Notification user addressed Local/Remote
            [MarshalAs(UnmanagedType.LPStr)]
            public string _notificationDescription;///< Notification description
            [MarshalAs(UnmanagedType.LPStr)]
            public string _suggestedAction;       ///< Suggested action
            [MarshalAs(UnmanagedType.LPStr)]
            public string _additionalInformation; ///< Additional information

        };
        // Call For SIP Client Logs
        public delegate void CALogs(string input);
        /// <summary>
        /// The function pointer handed to native code stays valid only while the delegate instance
        /// is alive. If the library keeps it for later calls, the caller must hold a reference to
        /// the delegate, or the garbage collector can reclaim it and a later callback would hit
        /// freed code.
        /// </summary>
        [DllImport("SIPClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void caLogs(CALogs call);

        // Call for OnUserNotify
        public delegate void CAOnUserNotifyImpl(RvV2oipClientNotifierData output);
        /// <summary>
        /// CharSet.Unicode applies to this call itself; the notifier struct's string fields keep
        /// their explicit LPStr marshaling.
        /// </summary>
        [DllImport("SIPClient.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern void caOnUserNotifyImpl(CAOnUserNotifyImpl call);

        // Call for OnCallStateChanged
        public delegate void CAOnCallStateChangedImpl(string remoteDisplayName,int state, int stateReason, int callType,bool bIsOutgoing);
        /// <summary>
        /// The delegate carries no UnmanagedFunctionPointer attribute, so remoteDisplayName is
        /// marshaled with the default ANSI character set and bIsOutgoing as a 4-byte BOOL.
        /// </summary>
        [DllImport("SIPClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void caOnCallStateChangedImpl(CAOnCallStateChangedImpl call);

        // Call for OnReceivedMESSAGE
        public delegate void CAOnReceivedMESSAGEImpl(string input);
        [DllImport("SIPClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void caOnReceivedMESSAGEImpl(CAOnReceivedMESSAGEImpl call);

        // Call for OnReceivedINFO
        public delegate void CAOnReceivedINFOImpl(string input);
        [DllImport("SIPClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void caOnReceivedINFOImpl(CAOnReceivedINFOImpl call);

        // Call for OnCallMediaStreamResolutionChange
        public delegate void CAOnCallMediaStreamResolutionChangeImpl(int streamType, int direction, int newWidth, int newHeight);
        [DllImport("SIPClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void caOnCallMediaStreamResolutionChangeImpl(CAOnCallMediaStreamResolutionChangeImpl call);

        // Call for OnIdentityRegStateChanged
        public delegate void CAOnIdentityRegStateChangedImpl(int identityRegState, int identityRegReason);
        /// <summary>
        /// Both values arrive as raw ints; SIPEnum.mRvV2oipIdentityRegState can name the state,
        /// since its cases -1 to 9 follow identityRegState's numbering.
        /// </summary>
        [DllImport("SIPClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void caOnIdentityRegStateChangedImpl(CAOnIdentityRegStateChangedImpl call);

        // Call for OnGetInfo
        public delegate void CAOnGetInfoImpl(RvV2oipMediaStreamInfo Tx, RvV2oipMediaStreamInfo Rx);
        /// <summary>
        /// Transmit and receive statistics arrive by value as two RvV2oipMediaStreamInfo structs,
        /// so the handler gets its own copies; isValid says whether the other fields hold data.
        /// </summary>
        [DllImport("SIPClient.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void caOnGetInfoImpl(CAOnGetInfoImpl call);

    }
}
