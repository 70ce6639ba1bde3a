namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System;
	using System.Collections.Generic;

	public class ProgramSubscriber : IProgramSubscriber
	{
		private static ProgramSubscriber _instance = null;

		private static TVServiceAPIConnection _pTVSConnection = null;

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IProgramSubscriber";

		private static ProgramCallback _callback;

		private static List<int> _handles = new List<int>();

		protected ProgramSubscriber()
		{
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			ProgramSubscriber._pTVSConnection = pTVSConnection;
		}

		public static ProgramSubscriber Instance()
		{
			if (ProgramSubscriber._instance == null)
			{
				lock (ProgramSubscriber.looker)
				{
					if (ProgramSubscriber._instance == null)
					{
						ProgramSubscriber._instance = new ProgramSubscriber();
						return ProgramSubscriber._instance;
					}
				}
			}
			return ProgramSubscriber._instance;
		}

		public static void SetCallback(ProgramCallback callback)
		{
			ProgramSubscriber._callback = callback;
			IPCCallbackFunction callbackcall = new IPCCallbackFunction(ProgramSubscriber.OnProgramCallback);
			string debug = string.Format("CallbackFunction :{0}", callbackcall);
			Logger.Debug(debug);
			ProgramSubscriber._pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_PROGRAM, callbackcall);
		}

		public static void OnProgramCallback(int changeType, IntPtr buffer)
		{
			MessageBuffer messageBuffer = new MessageBuffer(buffer);
			TCProgramSubscribeData progSubData = new TCProgramSubscribeData();
			MarshalHelperProxy memberHelper = new MarshalHelperProxy();
			memberHelper.PushOut(progSubData);
			memberHelper.Load(messageBuffer);
			lock (ProgramSubscriber.looker)
			{
				int handle = ProgramSubscriber._handles.Find((int item) => item == progSubData.handle);
				if (handle != 0 && ProgramSubscriber._callback != null)
				{
					ProgramSubscriber._callback((EProgramChangeType)changeType, progSubData.programData, progSubData.userParam, progSubData.handle);
				}
			}
		}
	}
}
