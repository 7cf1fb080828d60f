/*
 * Turns raw integer codes from the SIP layer into readable labels for display or logging. Each of
 * the four static methods is a switch over its own fixed table and returns null for any value
 * outside it, so callers must handle null before using the text. Only some tables follow the
 * numbering of an enum in SIPAPI.cs, so pass the native integer rather than a value cast from an
 * unrelated enum.
 */
namespace NorriRix.SIP
{
    public class SIPEnum
    {
        /// <summary>
        /// Maps resolution codes -2 to 15. Most codes give width x height, so 14 gives 1280x720.
        /// Code 4 gives the name QVGA instead of pixel counts, and -2 marks a custom width and
        /// height.
        /// </summary>
        public static string mRvV2oipMediaVideoResolution(int value){
            switch(value){
                case -2:
                    return ("Custom width and height. ");
                case -1:
                    return ("Unknown");
                case 0:
                    return ("128x96");
                case 1:
                    return ("176x144");
                case 2:                    
                    return ("352x240");
                case 3:
                    return ("352x288");
                case 4:
                    return ("QVGA");
                case 5:
                    return ("512x288");
                case 6:
                    return ("800x448");
                case 7:
                    return ("640x480");

                case 8:
                    return ("704x480");
                case 9:
                    return ("848x480");
                case 10:
                    return ("704x576");
                case 11:
                    return ("800x600");

                case 12:
                    return ("1024x576");
                case 13:
                    return ("1024x768");
                case 14:
                    return ("1280x720");
                case 15:
                    return ("1920x1080");
                // Codes below -2 or above 15 fall here and yield null.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Maps codec codes -1 to 13 to names, so 0 gives H.264 and 12 gives in-band DTMF. Codes 9
        /// and 11 return the same label, so the text alone cannot tell which code was passed. Every
        /// other value yields null.
        /// </summary>
        public static string mRvV2oipMediaCodecType(int value){
            switch (value)
            {
                case -1:
                    return ("Unknown");
                case 0:
                    return ("H.264");
                case 1:
                    return ("G.711 PCMU ");
                case 2:
                    return ("G.711 PCMA");

                case 3:
                    return ("G.722");
                case 4:
                    return ("G.722.1");
                case 5:
                    return ("G.729");
                case 6:
                    return ("FEC");

                case 7:
                    return ("H.263");
                case 8:
                    return ("Narrow Band AMR");
                case 9:
                    return ("Wide Band AMR");
                case 10:
                    return ("H.264TSVC");

                case 11:
                    return ("Wide Band AMR");
                case 12:
                    return ("in-band DTMF");
                case 13:
                    return ("Audio Parity FEC");
                default:
                    return null;
            }
        }
        /// <summary>
        /// Returns the identityRegState member name for -1 to 9, so 3 gives
        /// RvV2oipIdentityRegStateRegistered. Since the names match, Enum.Parse can turn the result
        /// back into the enum; other values give null.
        /// </summary>
        public static string mRvV2oipIdentityRegState( int value ){
            switch (value)
            {
                case -1:
                    return ("RvV2oipIdentityRegStateInitialized");
                case 0:
                    return ("RvV2oipIdentityRegStateIdle");
                case 1:
                    return ("RvV2oipIdentityRegStateRegistering");
                case 2:                    
                    return ("RvV2oipIdentityRegStateDiscovered");
                case 3:
                    return ("RvV2oipIdentityRegStateRegistered");
                case 4:
                    return ("RvV2oipIdentityRegStateNotRegistered");
                case 5:
                    return ("RvV2oipIdentityRegStateAuthenticating");
                case 6:
                    return ("RvV2oipIdentityRegStateUnregistering");

                case 7:
                    return ("RvV2oipIdentityRegStateRedirected");
                case 8:
                    return ("RvV2oipIdentityRegStateTerminated");
                case 9:
                    return ("RvV2oipIdentityRegStateMax");
                default:
                    return null;
            }
        }

        /// <summary>
        /// Codes 0 to 4 follow RvV2oipMediaType, so 3 gives BFCP over TCP. Codes 5 to 9 return
        /// identity registration state names, -1 gives unknown, and any other value returns null.
        /// </summary>
        public static string mRvV2oipMediaType(int value){
            switch (value)
            {
                case -1:
                    return ("unknown");
                case 0:
                    return ("Audio");
                case 1:
                    return ("Video");
                case 2:                    
                    return ("second Video (presentation)");
                case 3:
                    return ("BFCP over TCP");
                case 4:
                    return ("BFCP over UDP");
                case 5:
                    return ("RvV2oipIdentityRegStateAuthenticating");
                case 6:
                    return ("RvV2oipIdentityRegStateUnregistering");

                case 7:
                    return ("RvV2oipIdentityRegStateRedirected");
                case 8:
                    return ("RvV2oipIdentityRegStateTerminated");
                case 9:
                    return ("RvV2oipIdentityRegStateMax");
                default:
                    return null;
            }
        }
    }
}
