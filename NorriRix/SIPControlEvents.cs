using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using NorriRix.SIP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorriRix
{
    /// <summary>
    /// Receives calling-engine events, queues them and replays them one at a time from a timer
    /// thread, so handlers run on a thread-pool thread rather than the caller's thread.
    /// </summary>
    public class SIPControlEvents
    {
        /// <summary>
        /// Set by the constructor, so it holds the most recently constructed instance and is null
        /// until one exists.
        /// </summary>
        public static SIPControlEvents InstanceSIPControlEvents;
        public static SIPControlEvents Instance() { return SIPControlEvents.InstanceSIPControlEvents; }

        /// <summary>
        /// Null whenever the dispatcher is stopped; StartEventDispatcher creates it only when null.
        /// </summary>
        System.Threading.Timer m_EventsDispatcher;

        /// <summary>
        /// Event types for asynchronous notification with Events
        /// </summary>
        public enum SimpleClientEvent
        {
            UnknownSimpleClientEvent = -1,
            OnCallStateChanges,
            OnClientIdentityRegStateChanged,
            OnCallMediaStreamResolutionChange,
            OnUserNotify,
            OnNewIncomingCall,
            OnGetInfo,
            OnCALogs,
            OnReceivedMESSAGE,
            OnReceivedINFO
        }

        /// <summary>
        /// Structure to store an Event in the queue
        /// </summary>
        public class SimpleClientEventData
        {
            /// <summary>
            /// Stays UnknownSimpleClientEvent only if the default is never overwritten; Invoke logs
            /// such events and drops them.
            /// </summary>
            public SimpleClientEvent eventType = SimpleClientEvent.UnknownSimpleClientEvent;
            /// <summary>
            /// The order of these values must match the positional casts in Invoke for the matching
            /// event type.
            /// </summary>
            public object[] eventParameters = new object[0];

            public SimpleClientEventData(SimpleClientEvent inpEventType, object[] inpEventParameters)
            {
                this.eventType = inpEventType;
                this.eventParameters = inpEventParameters;
            }
        }

        /// <summary>
        /// Queue of Events that need to be dispatched to listener
        /// </summary>
        internal Queue<SimpleClientEventData> m_Events = new Queue<SimpleClientEventData>();

        /// <summary>
        /// Held by the dispatch path for a whole tick, so events are handled one at a time and in
        /// queue order even when a handler outlasts the 50 ms period.
        /// </summary>
        internal object GUILock = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public SIPControlEvents()
            : base()
        {
            // A second construction replaces the shared instance, and events queued on the first
            // are still dispatched by the first.
            SIPControlEvents.InstanceSIPControlEvents = this;
        }//end SIPControlEvents()

        /// <summary>
        /// Dispatcher callback procedure
        /// </summary>
        public void EventsDispatcherProc(object args)
        {
            // The dequeue happens under the lock on m_Events, but the handler runs outside it, so
            // a slow handler never blocks producers from enqueuing. GUILock keeps a later tick
            // from dequeuing until this one's handler has returned.
            lock (GUILock)
            {
                SimpleClientEventData simpleClientEvent = null;
                lock (m_Events)
                {
                    if (m_Events.Count > 0)
                    {
                        // One event per timer tick: with a 50 ms period, a burst of 10 events takes
                        // about half a second to drain.
                        simpleClientEvent = m_Events.Dequeue();

                        //stop events dispatcher if no events pending
                        if (m_Events.Count == 0)
                        {
                            // StopEventDispatcher clears the queue, which is empty here because
                            // producers enqueue under the same lock. It is called inside the lock on
                            // m_Events; re-entering that lock is allowed because Monitor is reentrant
                            // on the same thread.
                            StopEventDispatcher();
                        }
                    }
                }

                if (simpleClientEvent != null)
                {
                    //invoke handler
                    Invoke(simpleClientEvent.eventType, simpleClientEvent.eventParameters);
                }
            }

        }//end EventsDispatcherProc()

        /// <summary>
        /// Start the EventDispatcher
        /// </summary>
        protected void StartEventDispatcher()
        {
            if (m_EventsDispatcher == null)
            {
                // A due time of 0 fires the first tick at once, then every 50 ms. Ticks that
                // overlap on different pool threads wait for each other on GUILock.
                m_EventsDispatcher = new System.Threading.Timer(new System.Threading.TimerCallback(EventsDispatcherProc), this, 0, 50);
            }
        }//end StartEventDispatcher()

        /// <summary>
        /// Stop the EventDispatcher
        /// </summary>
        protected void StopEventDispatcher()
        {
            if (m_EventsDispatcher != null)
            {
                // Dispose does not wait for a callback already running, so one more tick may still
                // run after this.
                m_EventsDispatcher.Dispose();
            }

            lock (m_Events)
            {
                m_Events.Clear();
            }

            // Cleared last so a concurrent Start sees the old reference until disposal is done.
            m_EventsDispatcher = null;
        }//end StopEventDispatcher()

        /// <summary>
        /// Invocation of handler after notification
        /// </summary>
        protected void Invoke(SimpleClientEvent eventType, object[] args)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                // Each case unpacks args by position and type. A mismatch with the enqueue methods
                // throws InvalidCastException or IndexOutOfRangeException on the timer thread.
                switch (eventType)
                {
                    case SimpleClientEvent.OnCallStateChanges:
                        // Convert.ToInt32 and ToBoolean accept the boxed int and bool put there by
                        // CallStateChanges. args[0].ToString() throws if remoteDisplayName was
                        // null.
                        OnCallStateChanges(args[0].ToString(), Convert.ToInt32(args[1]), Convert.ToInt32(args[2]), Convert.ToInt32(args[3]), Convert.ToBoolean(args[4]));
                        break;
                    case SimpleClientEvent.OnClientIdentityRegStateChanged:
                        OnIdentityRegStateChanged(Convert.ToInt32(args[0]), Convert.ToInt32(args[1]));
                        break;
                    case SimpleClientEvent.OnCallMediaStreamResolutionChange:
                        OnCallMediaStreamResolutionChange(Convert.ToInt32(args[0]), Convert.ToInt32(args[1]), Convert.ToInt32(args[2]), Convert.ToInt32(args[3]));
                        break;
                    case SimpleClientEvent.OnUserNotify:
                        // Unboxes the struct copy captured at enqueue time, not the engine's live
                        // data.
                        OnUserNotify((SIP.SIPImports.RvV2oipClientNotifierData)args[0]);
                        break;
                    case SimpleClientEvent.OnGetInfo:
                        OnGetInfo((SIP.SIPImports.RvV2oipMediaStreamInfo)args[0], (SIP.SIPImports.RvV2oipMediaStreamInfo)args[1]);
                        break;
                    case SimpleClientEvent.OnCALogs:
                        // Convert.ToString turns a null log into an empty string, unlike the
                        // ToString() calls above.
                        OnCALogs(Convert.ToString(args[0]));
                        break;
                    case SimpleClientEvent.OnReceivedMESSAGE:
                        OnReceivedMESSAGE(args[0].ToString());
                        break;
                    case SimpleClientEvent.OnReceivedINFO:
                        OnReceivedINFO(args[0].ToString());
                        break;
                    default:
                        logger.LogInfo(String.Format("Unknown Event: {0}", eventType));
                        break;
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end Invoke()

        /// <summary>
        /// Event received for call state changes
        /// </summary>
        public void CallStateChanges(string remoteDisplayName, int state, int stateReason, int callType, bool bIsOutgoing)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                SimpleClientEventData sipEvent = new SimpleClientEventData(
                            SimpleClientEvent.OnCallStateChanges,
                            new object[] { remoteDisplayName, state, stateReason, callType, bIsOutgoing });

                // Enqueue and the dispatcher's start run under the lock the dispatcher holds on
                // m_Events, so producer and dispatcher never touch the Queue concurrently.
                lock (m_Events)
                {
                    m_Events.Enqueue(sipEvent);

                    //start events dispatcher if pending events
                    if (m_Events.Count > 0) { StartEventDispatcher(); }
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end CallStateChanges()

        /// <summary>
        /// Event received for identity-register state changes
        /// </summary>
        public void IdentityRegStateChanged(int identityRegState, int identityRegReason)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                SimpleClientEventData sipEvent = new SimpleClientEventData(
                            SimpleClientEvent.OnClientIdentityRegStateChanged,
                            new object[] { identityRegState, identityRegReason });

                lock (m_Events)
                {
                    m_Events.Enqueue(sipEvent);

                    //start events dispatcher if pending events
                    if (m_Events.Count > 0) { StartEventDispatcher(); }
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end IdentityRegStateChanged()

        /// <summary>
        /// Event received for call media streams resolution changes
        /// </summary>
        public void CallMediaStreamResolutionChange(int streamType, int direction, int newWidth, int newHeight)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                SimpleClientEventData sipEvent = new SimpleClientEventData(
                            SimpleClientEvent.OnCallMediaStreamResolutionChange,
                            new object[] { streamType, direction, newWidth, newHeight });

                lock (m_Events)
                {
                    m_Events.Enqueue(sipEvent);

                    //start events dispatcher if pending events
                    if (m_Events.Count > 0) { StartEventDispatcher(); }
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end CallMediaStreamResolutionChange()

        /// <summary>
        /// Event received for UserNotify
        /// </summary>
        public void UserNotify(SIPImports.RvV2oipClientNotifierData notifierData)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                SimpleClientEventData sipEvent = new SimpleClientEventData(
                            SimpleClientEvent.OnUserNotify,
                            new object[] { notifierData });

                lock (m_Events)
                {
                    m_Events.Enqueue(sipEvent);

                    //start events dispatcher if pending events
                    if (m_Events.Count > 0) { StartEventDispatcher(); }
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end UserNotify()



        /// <summary>
        /// Event received for Get Info
        /// </summary>
        public void GetInfo(SIPImports.RvV2oipMediaStreamInfo Tx, SIPImports.RvV2oipMediaStreamInfo Rx)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                SimpleClientEventData sipEvent = new SimpleClientEventData(
                            SimpleClientEvent.OnGetInfo,
                            new object[] { Tx, Rx });

                lock (m_Events)
                {
                    m_Events.Enqueue(sipEvent);

                    //start events dispatcher if pending events
                    if (m_Events.Count > 0) { StartEventDispatcher(); }
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end GetInfo()





        /// <summary>
        /// Event received for getting CA logs
        /// </summary>
        public void CAlogs(string log)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                SimpleClientEventData sipEvent = new SimpleClientEventData(
                            SimpleClientEvent.OnCALogs,
                            new object[] { log });

                lock (m_Events)
                {
                    m_Events.Enqueue(sipEvent);

                    //start events dispatcher if pending events
                    if (m_Events.Count > 0) { StartEventDispatcher(); }
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end CAlogs()


        /// <summary>
        /// Event received for receiving message
        /// </summary>
        public void ReceivedMESSAGE(string output)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                SimpleClientEventData sipEvent = new SimpleClientEventData(
                            SimpleClientEvent.OnReceivedMESSAGE,
                            new object[] { output });

                lock (m_Events)
                {
                    m_Events.Enqueue(sipEvent);

                    //start events dispatcher if pending events
                    if (m_Events.Count > 0) { StartEventDispatcher(); }
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end ReceivedMESSAGE()

        /// <summary>
        /// Event received for receiving INFO
        /// </summary>
        public void ReceivedINFO(string output)
        {
            using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
            {
                SimpleClientEventData sipEvent = new SimpleClientEventData(
                            SimpleClientEvent.OnReceivedINFO,
                            new object[] { output});

                lock (m_Events)
                {
                    m_Events.Enqueue(sipEvent);

                    //start events dispatcher if pending events
                    if (m_Events.Count > 0) { StartEventDispatcher(); }
                }
            } //using (ScopeLogger logger = new ScopeLogger(this, MethodInfo.GetCurrentMethod()))
        }//end ReceivedINFO()






        /// <summary>
        /// Event handler for change in Call state
        /// </summary>
        private void OnCallStateChanges(string remoteDisplayName, int state, int stateReason, int callType, bool bIsOutgoing)
        {
            // An outgoing call reaching Proceeding with reason Idle hides the settings menu,
            // marshalled to the UI thread through Invoke.
            if (bIsOutgoing && state == (int)RvV2oipCallState.RvV2oipCallStateProceeding && stateReason == (int)RvV2oipCallStateReason.RvV2oipCallStateReasonIdle)
            {
                torleviaDesktop.Instance().Invoke(new torleviaDesktop.hideMenuSettingsDelegate(torleviaDesktop.Instance().hideMenuSettings));
            }
            if (state == (int)RvV2oipCallState.RvV2oipCallStateConnected && stateReason == (int)RvV2oipCallStateReason.RvV2oipCallStateReasonIdle)
            {
                // The start time is set on the timer thread before initTimer runs on the UI
                // thread, so initTimer already sees it.
                torleviaScreenCall.Instance().ioDateStart = DateTime.Now;
                torleviaScreenCall.Instance().Invoke(new torleviaScreenCall.initTimerDelegate(torleviaScreenCall.Instance().initTimer));
            }


            // A Disconnected state with LocalDisconnect matches here first and does nothing.
            if (state == (int)RvV2oipCallState.RvV2oipCallStateDisconnected && stateReason == (int)RvV2oipCallStateReason.RvV2oipCallStateReasonLocalDisconnect)
            {

            }
            else if (state == (int)RvV2oipCallState.RvV2oipCallStateOffering && stateReason == (int)RvV2oipCallStateReason.RvV2oipCallStateReasonIdle)
            {
                try
                {
                    // Invoke throws if the form's handle is gone; the catch writes that, or any
                    // exception from the handler itself, to the console.
                    torleviaDesktop.Instance().Invoke(new torleviaDesktop.notifierAndShowVideoDelegate(torleviaDesktop.Instance().notifierAndShowVideo));
                }
                catch (Exception ex) { Console.WriteLine("CONSOLE >ERROR : " + ex.Message); }
            }
            else if (state == (int)RvV2oipCallState.RvV2oipCallStateDisconnected)
            {
                if (stateReason == (int)RvV2oipCallStateReason.RvV2oipCallStateReasonRemoteDisconnect || stateReason == (int)RvV2oipCallStateReason.RvV2oipCallStateReasonLocalRejected)
                {
                    try
                    {
                        torleviaDesktop.Instance().Invoke(new torleviaDesktop.disconnectCallDelegate(torleviaDesktop.Instance().disconnectCall));
                    }
                    catch (Exception ex) { Console.WriteLine("CONSOLE >ERROR : " + ex.Message); }
                }
            }
        }//end OnCallStateChanges()

        /// <summary>
        /// Event handler for identity-reg state changes
        /// </summary>
        public void OnIdentityRegStateChanged(int _identityRegState, int _identityRegReason)
        {
            // This handler only writes to the console. Registration changes have no effect on the
            // UI here.
            Console.WriteLine("CONSOLE: identityRegState:" + _identityRegState.ToString() + "| identityRegReason:" + _identityRegReason.ToString());

            switch (_identityRegReason)
            {
                case (int)identityRegReason.RvV2oipIdentityRegReasonIdle:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonIdle");
                    break;
                case (int)identityRegReason.RvV2oipIdentityRegReasonRefresh:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonRefresh");
                    break;
                case (int)identityRegReason.RvV2oipIdentityRegReasonServerAddressNotConfigured:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonServerAddressNotConfigured");
                    break;
                case (int)identityRegReason.RvV2oipIdentityRegReasonServerRejected:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonServerRejected");
                    break;
                case (int)identityRegReason.RvV2oipIdentityRegReasonNoReply:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonNoReply");
                    break;
                case (int)identityRegReason.RvV2oipIdentityRegReasonAuthFailed:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonAuthFailed");
                    break;
                case (int)identityRegReason.RvV2oipIdentityRegReasonNetworkError:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonNetworkError");
                    break;
                case (int)identityRegReason.RvV2oipIdentityRegReasonInternalError:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonInternalError");
                    break;
                case (int)identityRegReason.RvV2oipIdentityRegReasonUnknown:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON: RvV2oipIdentityRegReasonUnknown");
                    break;
                default:
                    Console.WriteLine("CONSOLE: IDENTITY REG REASON");
                    break;
            }


            // The registration state is printed by its identityRegState name, from SIPEnum.
            Console.WriteLine("CONSOLE: STATE: " + SIPEnum.mRvV2oipIdentityRegState(_identityRegState));

        }//end OnIdentityRegStateChanged()

        /// <summary>
        /// Event handler for media streams-resolution changes
        /// </summary>
        public void OnCallMediaStreamResolutionChange(int streamType, int direction, int newWidth, int newHeight)
        {
            double aspect;

            // Integer division is avoided by the double cast: 1280x720 gives 1.777... If newHeight
            // is 0, the result is Infinity or NaN rather than an exception.
            aspect = (double)newWidth / newHeight;
            // This is called directly from the timer thread, not through Control.Invoke as in
            // OnCallStateChanges.
            torleviaScreenCall.Instance().resizeWindows(aspect);

        }//end OnCallMediaStreamResolutionChange()

        /// <summary>
        /// Event handler for identity-notify
        /// </summary>
        public void OnUserNotify(SIPImports.RvV2oipClientNotifierData notifierData)
        {
            // The three texts arrive as managed strings, marshalled from the engine's ANSI strings.
            Console.WriteLine("-->" + notifierData._notificationCode + "\n-->" + notifierData._notificationSeverity + "\n-->" + notifierData._notificationUserAddressed + "\n-->" + notifierData._notificationDescription + "\n-->" + notifierData._suggestedAction + "\n-->" + notifierData._additionalInformation);
        }//end OnUserNotify()







        /// <summary>
        /// Event handler for GetInfo
        /// </summary>
        public void OnGetInfo(SIPImports.RvV2oipMediaStreamInfo Tx, SIPImports.RvV2oipMediaStreamInfo Rx)
        {

            // This is called directly on the timer thread with the Tx and Rx stream statistics.
            torleviaScreenCall.Instance().changeStats(Tx, Rx);

        }//end OnGetInfo()





        /// <summary>
        /// Event handler for CA logs
        /// </summary>
        public void OnCALogs(string log)
        {
            Console.WriteLine(log);
        }//end OnCALogs()


        /// <summary>
        /// Event handler for Receive MESSAGE
        /// </summary>
        public void OnReceivedMESSAGE(string output)
        {
            // The chat screen receives the raw message on the timer thread, before it is logged.
            torleviaScreenCall.Instance().chatReceiveMessage(output);
            Console.WriteLine("MESSAGE : " + output);
        }//end OnReceivedMESSAGE()


        /// <summary>
        /// Event handler for Receive INFO
        /// </summary>
        public void OnReceivedINFO(string output)
        {
            try
            {
                // A string that is not valid JSON, a missing "event" or "data.enabled" key, or a
                // non-bool value throws. The empty catch then skips the UI update.
                JObject json = JObject.Parse(output);

                // Only "voice" events change UI state; every other event is just echoed below.
                if (json["event"].ToString() == "voice")
                {
                    bool _enabled = (bool)json["data"]["enabled"];
                    torleviaScreenCall.Instance().imageVoiceButton(_enabled);
                }
            }
            catch { }
            // This runs whether or not parsing succeeded.
            Console.WriteLine(output);
        }//end OnReceivedINFO()
    }//end class
}
