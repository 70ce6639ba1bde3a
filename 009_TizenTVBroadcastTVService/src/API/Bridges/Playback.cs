/*
 * Bridges playback calls to the remote service for one TVSHandle. Instance caches one wrapper per
 * handle under the looker lock. Each call pushes the handle's profile fields first, then its
 * arguments, and returns the service result or -1 when the IPC run fails.
 */
namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
	using global::Tizen.TV.Broadcast.TVService.API.Interface;
	using global::Tizen.TV.Broadcast.TVService.Core;
	using global::Tizen.TV.Broadcast.TVService.Types;
	using System.Collections.Generic;

	internal partial class Playback : IPlayback
	{
		private static Playback _instance;

		private static TVServiceAPIConnection _pTVSConnection;

		/// <summary>
		/// A plain Dictionary keyed by TVSHandle, so a cached wrapper is found only when the passed
		/// handle compares equal to the stored key.
		/// </summary>
		private static Dictionary<TVSHandle, Playback> _instances = new Dictionary<TVSHandle, Playback>();

		private static object looker = new object();

		private string _interfaceName = "com.quavilor.IPlaybackNew";

		private TVSHandle _tvsHandle = new TVSHandle();

		/// <summary>
		/// Copies profileId and subId into the TVSHandle created by the field initializer, rather
		/// than keeping the caller's object.
		/// </summary>
		protected Playback(TVSHandle tvsHandle)
		{
			this._tvsHandle.profileId = tvsHandle.profileId;
			this._tvsHandle.subId = tvsHandle.subId;
			_pTVSConnection.WaitForCreateInterface(this._interfaceName);
		}

		public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
		{
			Playback._pTVSConnection = pTVSConnection;
		}

		/// <summary>
		/// Returns the cached wrapper or creates and adds one under the lock. Construction needs
		/// InitTVSConnection to have run.
		/// </summary>
		public static Playback Instance(TVSHandle tvsHandle)
		{
			lock (Playback.looker)
			{
				if (Playback._instances.TryGetValue(tvsHandle, out Playback._instance))
				{
					Logger.Debug("@@@ Old Instance");
				}
				else
				{
					Logger.Debug("@@@ New Instance");
					Playback._instance = new Playback(tvsHandle);
					Playback._instances.Add(tvsHandle, Playback._instance);
				}
				return Playback._instance;
			}
		}

		private void _AddInterfaceProfiling(MarshalHelperProxy helper)
		{
			helper.PushIn(this._tvsHandle.profileId);
			helper.PushIn((int)this._tvsHandle.subId);
		}

		/// <summary>
		/// Convenience overload that sends a freshly constructed TSPlaybackData, so callers without
		/// playback options still reach the three-argument call.
		/// </summary>
		public int PipelineActivate(string uri, TCServiceData serviceData)
		{
			TSPlaybackData playbackData = new TSPlaybackData();
			return this.PipelineActivate(uri, serviceData, playbackData);
		}

		public unsafe int Destroy()
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "Destroy", (short)EFunctionCode_IPlayback.FC_DESTROY, false) ? ret : -1;
		}

		/// <summary>
		/// Sends the URI, the service data and the playback data after the profile prefix; only the
		/// result code comes back.
		/// </summary>
		public unsafe int PipelineActivate(String uri, TCServiceData serviceData, TSPlaybackData playbackData)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(uri);
			helper.PushIn(serviceData);
			helper.PushIn(playbackData);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "PipelineActivate", (short)EFunctionCode_IPlayback.FC_PIPELINEACTIVATE, false) ? ret : -1;
		}

		/// <summary>
		/// All four arguments, including outSize and pOutData, are pushed as inputs. Only the
		/// result code is read back.
		/// </summary>
		public unsafe int ControlPlayback(uint inSize, string pInData, uint outSize, string pOutData)
		{
			MarshalHelperProxy helper = new MarshalHelperProxy();
			int ret = 0;
			_AddInterfaceProfiling(helper);
			helper.PushIn(inSize);
			helper.PushIn(pInData);
			helper.PushIn(outSize);
			helper.PushIn(pOutData);
			helper.PushOut(new ValueWrapper(&ret, typeof(int)));
			return helper.Run(_pTVSConnection, _interfaceName, "ControlPlayback", (short)EFunctionCode_IPlayback.FC_CONTROLPLAYBACK, false) ? ret : -1;
		}
	}
}
