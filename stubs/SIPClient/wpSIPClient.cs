// Stands in for the calling engine's managed wrapper: no SIP stack, no media and no server. The registrar accepts any
// identity, and the far end is whoever sends plain text UDP lines to 127.0.0.1:SIPCLIENT_PORT (default 5070); lines
// out go to the last sender. Callbacks reach the application through the native exports in SIPClient.c.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using NorriRix.SIP;
using CS = NorriRix.SIP.RvV2oipCallState;
using CR = NorriRix.SIP.RvV2oipCallStateReason;
using RS = NorriRix.SIP.identityRegState;
using RR = NorriRix.SIP.identityRegReason;

namespace SIPClient
{
	public class wpSIPClient
	{
		[DllImport("SIPClient.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void wpRaiseLogs(string text);
		[DllImport("SIPClient.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void wpRaiseUserNotify(SIPImports.RvV2oipClientNotifierData data);
		[DllImport("SIPClient.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void wpRaiseCallStateChanged(string name, int state, int reason, int callType, int outgoing);
		[DllImport("SIPClient.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void wpRaiseReceivedMESSAGE(string text);
		[DllImport("SIPClient.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void wpRaiseReceivedINFO(string json);
		[DllImport("SIPClient.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void wpRaiseResolutionChange(int streamType, int direction, int width, int height);
		[DllImport("SIPClient.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void wpRaiseIdentityRegStateChanged(int state, int reason);
		[DllImport("SIPClient.dll", CallingConvention = CallingConvention.Cdecl)]
		static extern void wpRaiseGetInfo(SIPImports.RvV2oipMediaStreamInfo tx, SIPImports.RvV2oipMediaStreamInfo rx);

		readonly object sync = new object();
		Socket sock;
		Thread receiver;
		EndPoint farEnd;
		string callNumber = "", userAgent = "";
		CS call = CS.RvV2oipCallStateIdle;
		bool outgoing;
		SIPImports.RvV2oipMediaStreamInfo statsTx = NoStats(0), statsRx = NoStats(1);
		IntPtr localWindow, remoteWindow;

		/// <summary>
		/// Binds 127.0.0.1:SIPCLIENT_PORT (default 5070) and starts listening. The password is neither checked nor sent.
		/// </summary>
		public int wpRegister(string number, string password, string host)
		{
			lock (sync)
			{
				if (string.IsNullOrEmpty(host)) return RegFailed(RR.RvV2oipIdentityRegReasonServerAddressNotConfigured, "no server address");
				RaiseReg(RS.RvV2oipIdentityRegStateRegistering);
				if (sock == null)
				{
					int port;
					if (!int.TryParse(Environment.GetEnvironmentVariable("SIPCLIENT_PORT"), out port)) port = 5070;
					Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
					// Mono shares ports by default; the engine's port is its own, so a taken one fails.
					s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
					try { s.Bind(new IPEndPoint(IPAddress.Loopback, port)); }
					catch (Exception e)
					{
						s.Close();
						return RegFailed(RR.RvV2oipIdentityRegReasonNetworkError, "port " + port + ": " + e.Message);
					}
					sock = s;
					receiver = new Thread(Receive) { IsBackground = true, Name = "SIPClient receive" };
					receiver.Start(s);
					Log("SIPClient listening on 127.0.0.1:" + port);
				}
				Send("REGISTER " + number + "@" + host);
				RaiseReg(RS.RvV2oipIdentityRegStateRegistered);
				return 0;
			}
		}

		public int wpUnregister()
		{
			Thread t;
			lock (sync)
			{
				if (sock == null) return Fail("wpUnregister: not registered");
				RaiseReg(RS.RvV2oipIdentityRegStateUnregistering);
				Send("UNREGISTER");
				call = CS.RvV2oipCallStateIdle;
				sock.Close();
				sock = null;
				t = receiver;
				receiver = null;
			}
			if (t != Thread.CurrentThread) t.Join();
			RaiseReg(RS.RvV2oipIdentityRegStateIdle);
			return 0;
		}

		public int wpMakeCall(string number)
		{
			lock (sync)
			{
				if (sock == null) return Fail("wpMakeCall: not registered");
				if (call != CS.RvV2oipCallStateIdle) return Fail("wpMakeCall: a call is in progress");
				callNumber = number ?? "";
				userAgent = "";
				outgoing = true;
				RaiseCall(CS.RvV2oipCallStateInviting, CR.RvV2oipCallStateReasonIdle);
				Send("CALL " + callNumber);
				RaiseCall(CS.RvV2oipCallStateProceeding, CR.RvV2oipCallStateReasonIdle);
				return 0;
			}
		}

		public int wpAnswerCall()
		{
			lock (sync)
			{
				if (call != CS.RvV2oipCallStateOffering) return Fail("wpAnswerCall: no call offered");
				Send("ANSWER");
				RaiseCall(CS.RvV2oipCallStateConnected, CR.RvV2oipCallStateReasonIdle);
				return 0;
			}
		}

		public int wpDeclineCall()
		{
			lock (sync)
			{
				if (call != CS.RvV2oipCallStateOffering) return Fail("wpDeclineCall: no call offered");
				Send("DECLINE");
				RaiseCall(CS.RvV2oipCallStateDisconnected, CR.RvV2oipCallStateReasonLocalRejected);
				return 0;
			}
		}

		public int wpHangupCall()
		{
			lock (sync)
			{
				if (call == CS.RvV2oipCallStateIdle) return Fail("wpHangupCall: no call");
				Send("HANGUP");
				RaiseCall(CS.RvV2oipCallStateDisconnected, CR.RvV2oipCallStateReasonLocalDisconnect);
				return 0;
			}
		}

		public unsafe int wpSendINFO(sbyte* json)
		{
			return SendInCall("INFO", json);
		}

		public unsafe int wpSendMESSAGE(sbyte* text)
		{
			return SendInCall("MESSAGE", text);
		}

		/// <summary>
		/// Raises the GetInfo callback on this thread with the figures from the far end's last stats lines.
		/// </summary>
		public int wpGetInfo()
		{
			lock (sync)
			{
				if (call != CS.RvV2oipCallStateConnected) return Fail("wpGetInfo: no call connected");
				Log("SIPClient GetInfo");
				wpRaiseGetInfo(statsTx, statsRx);
				return 0;
			}
		}

		public int wpMuteStream(int mediaType, int enable)
		{
			lock (sync)
			{
				if (call != CS.RvV2oipCallStateConnected) return Fail("wpMuteStream: no call connected");
				Send("MUTE " + mediaType + " " + enable);
				return 0;
			}
		}

		public string wpGetRemoteUserAgent()
		{
			lock (sync) return userAgent;
		}

		/// <summary>
		/// The number of the current call, or of the last one once it has ended; "" before any call.
		/// </summary>
		public string wpGetRemoteNumber()
		{
			lock (sync) return callNumber;
		}

		/// <summary>
		/// Only keeps the handles: there is no renderer behind them.
		/// </summary>
		public int wpSetVideoWindows(IntPtr local, IntPtr remote)
		{
			lock (sync)
			{
				localWindow = local;
				remoteWindow = remote;
				Log("SIPClient video windows local=0x" + local.ToString("x") + " remote=0x" + remote.ToString("x"));
				return 0;
			}
		}

		unsafe int SendInCall(string word, sbyte* text)
		{
			lock (sync)
			{
				if (text == null) return Fail("wpSend" + word + ": null text");
				if (call != CS.RvV2oipCallStateConnected) return Fail("wpSend" + word + ": no call connected");
				Send(word + " " + Marshal.PtrToStringAnsi((IntPtr)text));
				return 0;
			}
		}

		void Receive(object state)
		{
			Socket s = (Socket)state;
			byte[] buffer = new byte[65536];
			while (true)
			{
				EndPoint from = new IPEndPoint(IPAddress.Any, 0);
				int n;
				try { n = s.ReceiveFrom(buffer, ref from); }
				catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset) { continue; }
				catch (Exception e)
				{
					lock (sync) if (sock == s) Log("SIPClient stopped receiving: " + e.Message);
					return;
				}
				lock (sync)
				{
					if (sock != s) return;
					farEnd = from;
					string line = Encoding.UTF8.GetString(buffer, 0, n).TrimEnd('\r', '\n');
					Log("SIPClient < " + line);
					if (!Handle(line)) Log("SIPClient ignored: " + line);
				}
			}
		}

		/// <summary>
		/// One line from the far end; false when it is unknown, malformed or does not fit the call state.
		/// </summary>
		bool Handle(string line)
		{
			string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) return false;
			switch (w[0].ToLowerInvariant())
			{
				case "call":
					if (w.Length < 2 || call != CS.RvV2oipCallStateIdle) return false;
					callNumber = w[1];
					userAgent = After(line, 2);
					outgoing = false;
					RaiseCall(CS.RvV2oipCallStateOffering, CR.RvV2oipCallStateReasonIdle);
					return true;
				case "answer":
					if (call != CS.RvV2oipCallStateProceeding) return false;
					userAgent = After(line, 1);
					RaiseCall(CS.RvV2oipCallStateConnected, CR.RvV2oipCallStateReasonIdle);
					return true;
				case "hangup":
					if (call == CS.RvV2oipCallStateIdle) return false;
					RaiseCall(CS.RvV2oipCallStateDisconnected, CR.RvV2oipCallStateReasonRemoteDisconnect);
					return true;
				case "message":
					wpRaiseReceivedMESSAGE(After(line, 1));
					return true;
				case "info":
					wpRaiseReceivedINFO(After(line, 1));
					return true;
				case "stats":
				{
					string dir = w.Length == 9 ? w[1].ToLowerInvariant() : "";
					long[] v = Numbers(w, 2, 7);
					if ((dir != "tx" && dir != "rx") || v == null || v[0] != (int)v[0] || v[1] != (int)v[1]) return false;
					for (int i = 2; i < 7; i++) if (v[i] < 0 || v[i] > uint.MaxValue) return false;
					SIPImports.RvV2oipMediaStreamInfo m = NoStats(dir == "tx" ? 0 : 1);
					m.isValid = m.isActive = true;
					m.codecType = (int)v[0];
					m.resolution = (int)v[1];
					m.frameRate = (uint)v[2];
					m.bandwidth = (uint)v[3];
					m.totalPacketLoss = (uint)v[4];
					m.periodicPacketLossPercent = (uint)v[5];
					m.jitter = (uint)v[6];
					if (dir == "tx") statsTx = m; else statsRx = m;
					return true;
				}
				case "resolution":
				{
					long[] v = w.Length == 5 ? Numbers(w, 1, 4) : null;
					if (v == null || Array.Exists(v, x => x != (int)x)) return false;
					wpRaiseResolutionChange((int)v[0], (int)v[1], (int)v[2], (int)v[3]);
					return true;
				}
				case "notify":
				{
					int code;
					double severity, addressed;
					if (w.Length < 4 || !int.TryParse(w[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out code)
						|| !double.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out severity)
						|| !double.TryParse(w[3], NumberStyles.Float, CultureInfo.InvariantCulture, out addressed)) return false;
					string[] text = After(line, 4).Split(new[] { '|' }, 3);
					SIPImports.RvV2oipClientNotifierData d = new SIPImports.RvV2oipClientNotifierData();
					d._notificationCode = code;
					d._notificationSeverity = severity;
					d._notificationUserAddressed = addressed;
					d._notificationDescription = text[0];
					d._suggestedAction = text.Length > 1 ? text[1] : "";
					d._additionalInformation = text.Length > 2 ? text[2] : "";
					wpRaiseUserNotify(d);
					return true;
				}
			}
			return false;
		}

		void RaiseCall(CS state, CR reason)
		{
			call = state == CS.RvV2oipCallStateDisconnected ? CS.RvV2oipCallStateIdle : state;
			RCCallType type = outgoing ? RCCallType.RC_P2P_OUTGOING : RCCallType.RC_P2P_INCOMING;
			wpRaiseCallStateChanged(callNumber, (int)state, (int)reason, (int)type, outgoing ? 1 : 0);
		}

		void RaiseReg(RS state)
		{
			wpRaiseIdentityRegStateChanged((int)state, (int)RR.RvV2oipIdentityRegReasonIdle);
		}

		int RegFailed(RR reason, string why)
		{
			Log("SIPClient not registered: " + why);
			wpRaiseIdentityRegStateChanged((int)RS.RvV2oipIdentityRegStateNotRegistered, (int)reason);
			return (int)reason;
		}

		int Fail(string why)
		{
			Log("SIPClient " + why);
			return -1;
		}

		void Log(string text)
		{
			wpRaiseLogs(text);
		}

		/// <summary>
		/// A line out goes to the last sender, or nowhere before anyone has sent.
		/// </summary>
		void Send(string line)
		{
			if (farEnd == null)
			{
				Log("SIPClient > " + line + " (no far end yet)");
				return;
			}
			Log("SIPClient > " + line);
			try { sock.SendTo(Encoding.UTF8.GetBytes(line), farEnd); }
			catch (SocketException e) { Log("SIPClient send failed: " + e.Message); }
		}

		static SIPImports.RvV2oipMediaStreamInfo NoStats(int direction)
		{
			SIPImports.RvV2oipMediaStreamInfo m = new SIPImports.RvV2oipMediaStreamInfo();
			m.mediaType = (int)RvV2oipMediaType.RvV2oipMediaTypeVideo;
			m.direction = direction;
			m.codecType = (int)_MEDIA_CODEC_TYPE.MEDIA_CODEC_NOT_SUPPORTED;
			m.resolution = -1;
			return m;
		}

		static long[] Numbers(string[] w, int from, int count)
		{
			if (w.Length < from + count) return null;
			long[] v = new long[count];
			for (int i = 0; i < count; i++)
				if (!long.TryParse(w[from + i], NumberStyles.Integer, CultureInfo.InvariantCulture, out v[i])) return null;
			return v;
		}

		/// <summary>
		/// The rest of the line after its first n words.
		/// </summary>
		static string After(string line, int n)
		{
			int i = 0;
			for (int k = 0; k <= n; k++)
			{
				while (i < line.Length && char.IsWhiteSpace(line[i])) i++;
				if (k < n) while (i < line.Length && !char.IsWhiteSpace(line[i])) i++;
			}
			return line.Substring(i);
		}
	}
}
