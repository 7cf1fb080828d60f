/* Stands in for the calling engine's native exports (SIPClient.dll): keeps the callbacks that the ca* functions register and raises them for the managed stand-in. */
#include <stddef.h>

/* SIPAPI.cs declares the registrations and callbacks stdcall, which only differs from cdecl on 32-bit x86. */
#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#else
#define WINAPI
#endif

/* Byte for byte as SIPImports.RvV2oipMediaStreamInfo and RvV2oipClientNotifierData (Pack = 1). */
#pragma pack(push, 1)
typedef struct
{
	int isValid, mediaType, direction, codecType, resolution;
	unsigned int frameWidth, frameHeight, frameRate, bandwidth, totalPacketLoss, periodicPacketLossPercent, jitter, flowControlRequests, flowControlLastValue;
	int fastUpdateRequestsCounter, isEncrypted, isActive;
} MediaStreamInfo;

typedef struct
{
	int notificationCode;
	double notificationSeverity;
	double notificationUserAddressed;
	const char *notificationDescription, *suggestedAction, *additionalInformation;
} NotifierData;
#pragma pack(pop)

_Static_assert(sizeof(MediaStreamInfo) == 17 * 4, "MediaStreamInfo layout");
_Static_assert(sizeof(NotifierData) == 4 + 8 + 8 + 3 * sizeof(char*), "NotifierData layout");

typedef void (WINAPI *LogsFn)(const char*);
typedef void (WINAPI *UserNotifyFn)(NotifierData);
typedef void (WINAPI *CallStateChangedFn)(const char*, int, int, int, int);
typedef void (WINAPI *TextFn)(const char*);
typedef void (WINAPI *ResolutionChangeFn)(int, int, int, int);
typedef void (WINAPI *IdentityRegStateChangedFn)(int, int);
typedef void (WINAPI *GetInfoFn)(MediaStreamInfo, MediaStreamInfo);

static volatile LogsFn onLogs;
static volatile UserNotifyFn onUserNotify;
static volatile CallStateChangedFn onCallStateChanged;
static volatile TextFn onMessage, onInfo;
static volatile ResolutionChangeFn onResolutionChange;
static volatile IdentityRegStateChangedFn onIdentityRegStateChanged;
static volatile GetInfoFn onGetInfo;

void WINAPI caLogs(LogsFn fn) { onLogs = fn; }
void WINAPI caOnUserNotifyImpl(UserNotifyFn fn) { onUserNotify = fn; }
void WINAPI caOnCallStateChangedImpl(CallStateChangedFn fn) { onCallStateChanged = fn; }
void WINAPI caOnReceivedMESSAGEImpl(TextFn fn) { onMessage = fn; }
void WINAPI caOnReceivedINFOImpl(TextFn fn) { onInfo = fn; }
void WINAPI caOnCallMediaStreamResolutionChangeImpl(ResolutionChangeFn fn) { onResolutionChange = fn; }
void WINAPI caOnIdentityRegStateChangedImpl(IdentityRegStateChangedFn fn) { onIdentityRegStateChanged = fn; }
void WINAPI caOnGetInfoImpl(GetInfoFn fn) { onGetInfo = fn; }

/* Called by wpSIPClient; each one does nothing while its callback is not set. */
void wpRaiseLogs(const char* text) { LogsFn fn = onLogs; if (fn) fn(text); }
void wpRaiseUserNotify(NotifierData data) { UserNotifyFn fn = onUserNotify; if (fn) fn(data); }
void wpRaiseCallStateChanged(const char* name, int state, int reason, int callType, int outgoing) { CallStateChangedFn fn = onCallStateChanged; if (fn) fn(name, state, reason, callType, outgoing); }
void wpRaiseReceivedMESSAGE(const char* text) { TextFn fn = onMessage; if (fn) fn(text); }
void wpRaiseReceivedINFO(const char* json) { TextFn fn = onInfo; if (fn) fn(json); }
void wpRaiseResolutionChange(int streamType, int direction, int width, int height) { ResolutionChangeFn fn = onResolutionChange; if (fn) fn(streamType, direction, width, height); }
void wpRaiseIdentityRegStateChanged(int state, int reason) { IdentityRegStateChangedFn fn = onIdentityRegStateChanged; if (fn) fn(state, reason); }
void wpRaiseGetInfo(MediaStreamInfo tx, MediaStreamInfo rx) { GetInfoFn fn = onGetInfo; if (fn) fn(tx, rx); }
