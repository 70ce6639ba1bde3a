using Tizen.TV.Broadcast.TVService.Types;

using Tizen.TV.Broadcast.TVService.API.Bridges;
using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService
{
    /// <summary>
    /// Provides the TVService API.
    /// </summary>
    public class TVServiceAPI
    {
        private static object locker = new object();
        private static object locker2 = new object();
        private static TVServiceAPI _instance = null; // singleton
        private static TVServiceAPIConnection pTVSConnection;

        protected TVServiceAPI() { }

        ~TVServiceAPI()
        {
            if (pTVSConnection != null)
            {
                lock(locker2)
                {
                    Logger.Fatal("pTVSConnection.Destroy(), release the connection");
                    pTVSConnection.Destroy();
                    pTVSConnection = null;
                }
            }
        }
        /// <summary>
        /// Returns the TVServiceAPI Instance.
        /// </summary>
        /// <returns>Returns the TVServiceAPI instance in application context.</returns>
        public static TVServiceAPI Instance()
        {
            if (_instance == null)
            {
                lock (locker)
                {
                    if (_instance == null)
                    {
                        _instance = new TVServiceAPI();
                    }
                }
            }
            return _instance;
        }

        private TVServiceAPIConnection m_GetInstance()
        {
            string signalInterfaceName = "com.quavilor.TVService.SignalIFace";
            string signalObjectName = "/com/quavilor/TVService/SignalObject";

            if (pTVSConnection == null)
            {
                lock (locker2)
                {
                    if (pTVSConnection == null)
                    {
                        pTVSConnection = new TVServiceAPIConnection(signalInterfaceName, signalObjectName, true);
                    }
                }
            }
            return pTVSConnection;
        }
        /// <summary>
        /// Creates the IServiceNavigation Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by ServiceNavigation module</param>
        /// <param name="subId">The sub system handled by ServiceNavigation module</param>
        /// <returns> Returns the IServiceNavigation Instance.</returns>
        /// <example>
        /// <code>
        /// IServiceNavigation serviceNavigation;
        /// // Creates the IServiceNavigation Instance. 
        /// serviceNavigation = TVServiceAPI.Instance().CreateServiceNavigation();
        /// </code>
        /// </example> 
        public IServiceNavigation CreateServiceNavigation(EProfile profileId, ushort subId)
        {
            string tempString = string.Format("@@@ Create ServiceNavigation profileId = {0}, subid = {1}", profileId, subId);
            Logger.Debug(tempString);
            ServiceNavigation.InitTVSConnection(m_GetInstance());
            Logger.Debug("@@@ return ServiceNavigation.Instance(profileId, subId);");
            return ServiceNavigation.Instance(profileId, subId);
        }
        /// <summary>
        /// Creates the IServiceGuide Instance.
        /// </summary>
        /// <returns>The IServiceGuide instance in application context.</returns>
        /// <example>
        /// <code>
        /// IServiceGuide serviceGuide;
        /// // Creates the IServiceGuide Instance.
        /// serviceGuide = TVServiceAPI.Instance().CreateServiceGuide();
        /// </code>
        /// </example>
        public IServiceGuide CreateServiceGuide()
        {
            string tempString = string.Format("@@@ Create ServiceGuide");
            Logger.Debug(tempString);
            ServiceGuide.InitTVSConnection(m_GetInstance());
            Logger.Debug("@@@ return ServiceGuide.Instance();");
            return ServiceGuide.Instance();
        }
        /// <summary>
        /// Creates the ISourceControl Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by SourceControl module</param>
        /// <param name="subId">The sub system handled by SourceControl module</param>
        /// <returns>The ISourceControl instance in application context.</returns>
        /// <example>
        /// <code>
        /// ISourceControl sourceControl;
        /// // Creates the ISourceControl Instance.
        /// sourceControl = TVServiceAPI.Instance().CreateSourceControl();
        /// </code>
        /// </example> 
        public ISourceControl CreateSourceControl(EProfile profileId, ushort subId)
        {
            string tempString = string.Format("@@@ Create SourceControl profileId = {0}, subid = {1}", profileId, subId);
            Logger.Debug(tempString);
            SourceControl.InitTVSConnection(m_GetInstance());
            Logger.Debug("@@@ return SourceControl.Instance();");
            return SourceControl.Instance(profileId, subId);
        }
        /// <summary>
        /// Creates the IService Instance.
        /// </summary>
        /// <returns>The IService instance in application context.</returns>
        /// <example>
        /// <code>
        /// IService service;
        /// // Creates the IService Instance.
        /// service = TVServiceAPI.Instance().CreateService();
        /// </code>
        /// </example>
        public IService CreateService()
        {
            string tempString = string.Format("@@@ Create Service");
            Logger.Debug(tempString);
            Tizen.TV.Broadcast.TVService.API.Bridges.Service.InitTVSConnection(m_GetInstance());
            Logger.Debug("@@@ return Service.Instance();");
            return Tizen.TV.Broadcast.TVService.API.Bridges.Service.Instance();
        }
        /// <summary>
        /// Creates the IUtil Instance.
        /// </summary>
        /// <returns>The IUtil instance in application context.</returns>
        /// <example>
        /// <code>
        /// IUtil util;
        /// // Creates the IUtil Instance.
        /// util = TVServiceAPI.Instance().CreateUtil();
        /// </code>
        /// </example>
        public IUtil CreateUtil()
        {
            string tempString = string.Format("@@@ Create Util");
            Logger.Debug(tempString);
            Tizen.TV.Broadcast.TVService.API.Bridges.Util.InitTVSConnection(m_GetInstance());
            return Tizen.TV.Broadcast.TVService.API.Bridges.Util.Instance();
        }
        /// <summary>
        /// Creates the ISatellite Instance.
        /// </summary>
        /// <returns>The ISatellite instance in application context.</returns>
        /// <example>
        /// <code>
        /// ISatellite satellite;
        /// // Creates the ISatellite Instance.
        /// satellite = TVServiceAPI.Instance().CreateSatellite();
        /// </code>
        /// </example>
        public ISatellite CreateSatellite()
        {
            string tempString = string.Format("@@@ CreateSatellite");
            Logger.Debug(tempString);
            Satellite.InitTVSConnection(m_GetInstance());
            return Satellite.Instance();
        }
        /// <summary>
        /// Creates the ISignalSubscriber Instance.
        /// </summary>
        /// <param name="callbackobj">The TTSignalCallbackobj object. It's used to call callback function by TVSignal API </param>
        /// <returns>The ISignalSubscriber instance in application context.</returns>
        /// <example>
        /// <code>
        /// ISignalSubscriber signalSubscriber;
        /// TTSignalCallbackobj signalCallbackObj;
        /// signalCallbackObj = new TTSignalCallbackobj(); 
        /// // Creates the ISignalSubscriber Instance.
        /// signalSubscriber = TVServiceAPI.Instance().CreateSignalSubscriber(signalCallbackObj);
        /// </code>
        /// </example>
        public ISignalSubscriber CreateSignalSubscriber(TTSignalCallbackobj callbackobj)
        {
            Logger.Debug("@@@ Create SignalSubscriber");
            SignalSubscriber.InitTVSConnection(m_GetInstance());
            SignalSubscriber.SetCallback(callbackobj);
            return API.Bridges.SignalSubscriber.Instance();
        }
        /// <summary>
        /// Creates the IPVR Instance.
        /// </summary>
        /// <param name="serviceId">The service to record</param>
        /// <param name="recordType">Recording type, record by service or by time, see ERecordType</param>
        /// <returns>The IPVR instance in application context.</returns>
        /// <example>
        /// <code>
        /// IPVR pvr;
        /// // Creates the IPVR Instance.
        /// pvr = service.CreatePVRInstance(serviceId, recordType);
        /// </code>
        /// </example> 
        public IPVR CreatePVRInstance(ulong serviceId, ERecordType recordType)
        {
            string tempString = string.Format("@@@ Create PVR serviceId = {0}, recordType = {1}", serviceId, recordType);
            Logger.Debug(tempString);
            PVR.InitTVSConnection(m_GetInstance());
            return PVR.Instance(serviceId, recordType);
        }
        /// <summary>
        /// Creates the IPVREx Instance.
        /// </summary>
        /// <returns>The IPVREx instance in application context.</returns>
        /// <example>
        /// <code>
        /// IPVREx pvrEx;
        /// // Creates the IPVREx Instance.
        /// pvrEx = service.CreatePVREx();
        /// </code>
        /// </example> 
        public IPVREx CreatePVREx()
        {
            string tempString = string.Format("@@@ Create PVREx");
            Logger.Debug(tempString);
            PVREx.InitTVSConnection(m_GetInstance());
            return PVREx.Instance();
        }
        /// <summary>
        /// Creates the IVideoControl Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by VideoControl module</param>
        /// <param name="screenId">The Screen handled by VideoControl module</param>
        /// <returns>The IVideoControl instance in application context.</returns>
        /// <example>
        /// <code>
        /// IVideoControl videoControl;
        /// // Creates the IVideoControl Instance.
        /// videoControl = TVServiceAPI.Instance().CreateVideoControl();
        /// </code>
        /// </example>
        public IVideoControl CreateVideoControl(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create VideoControl profileId = {0}, screenId = {1}", profileId, screenId);
            Logger.Debug(tempString);
            VideoControl.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return VideoControl.Instance(handle);
        }
        /// <summary>
        /// Creates the IPlayback Instance.
        /// </summary>
        /// <param name="tvsHandle"><see cref="TVSHandle"/>TVSHandle structure has profileId, screenId values.</param>
        /// <returns>The IPlayback instance in application context.</returns>
        /// <example>
        /// <code>
        /// IPlayback playback;
        /// // Creates the IPlayback Instance.
        /// playback = TVServiceAPI.Instance().CreatePlaybackInstance();
        /// </code>
        /// </example>
        public IPlayback CreatePlaybackInstance(TVSHandle tvsHandle)
        {
            string tempString = string.Format("@@@ Create PlaybackInstance profileId = {0}, screenId = {1}", tvsHandle.profileId, tvsHandle.subId);
            Logger.Debug(tempString);
            Playback.InitTVSConnection(m_GetInstance());
            return Playback.Instance(tvsHandle);
        }
        /// <summary>
        /// Creates the IRating Instance.
        /// </summary>
        /// <param name="profileId">represents a Profile - Decoder</param>
        /// <param name="screenId">represents a Screen Id</param>
        /// <returns>Returns the IRating instance in application context.</returns>
        /// <example>
        /// <code>
        /// IRating rating;
        /// EProfile profileId; 
        /// ushort screenId = 0;
        /// //Creates the IRating Instance.
        /// rating = Tizen.TV.Broadcast.TVService.TVServiceAPI.Instance().CreateRating(profileId, screenId);
        /// </code>
        /// </example> 
        public IRating CreateRating(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create Rating profileId = {0}, screenId = {1}", profileId, screenId);
            Logger.Debug(tempString);
            Rating.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return Rating.Instance(handle);
        }
        /// <summary>
        /// Creates the IRatingSystem Instance.
        /// </summary>
        /// <param name="regionIndex">represents the rating region system</param>
        /// <returns>Returns the IRatingSystem instance in application context.</returns>
        /// <example>
        /// <code>
        /// IRatingSystem ratingSystem;
        /// ERRTRegion regionIndex;
        /// //Creates the IRatingSystem Instance.
        /// ratingSystem = Tizen.TV.Broadcast.TVService.TVServiceAPI.Instance().CreateRatingSystem(regionIndex);
        /// </code>
        /// </example> 
        public IRatingSystem CreateRatingSystem(ERRTRegion regionIndex)
        {
            string tempString = string.Format("@@@ Create RatingSystem regionIndex = {0}", regionIndex);
            Logger.Debug(tempString);
            RatingSystem.InitTVSConnection(m_GetInstance());
            return RatingSystem.Instance(regionIndex);
        }
        /// <summary>
        /// Creates the IRatingUtil Instance.
        /// </summary>
        /// <returns>Returns the IRatingUtil instance in application context.</returns>
        /// <example>
        /// <code>
        /// IRatingUtil ratingUtil;
        /// //Creates the IRatingUtil Instance.
        /// ratingUtil = TVServiceAPI.Instance().CreateRatingUtil();
        /// </code>
        /// </example>
        public IRatingUtil CreateRatingUtil()
        {
            string tempString = string.Format("@@@ Create RatingUtil");
            Logger.Debug(tempString);
            RatingUtil.InitTVSConnection(m_GetInstance());
            return RatingUtil.Instance();
        }
        /// <summary>
        /// Creates the IPipelineUtility Instance.
        /// </summary>
        /// <param name="profileId">represents the Profile - Decoder/Recorder</param>
        /// <param name="screenId">represents the Display Screen Id</param>
        /// <returns>Returns the IPipelineUtility instance in application context.</returns>
        /// <example>
        /// <code> 
        /// IPipelineUtility pipelineUtility;
        /// EProfile profileId;
        /// ushort screenId = 0;
        /// //Creates the IPipelineUtility Instance.
        /// pipelineUtility = Tizen.TV.Broadcast.TVService.TVServiceAPI.Instance().CreatePipelineUtility(profileId, screenId);
        /// </code>
        /// </example>
        public IPipelineUtility CreatePipelineUtility(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create PipelineUtility profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            API.Bridges.PipelineUtility.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return API.Bridges.PipelineUtility.Instance(handle);
        }
        /// <summary>
        /// Creates the IEITRawData Instance.
        /// </summary>
        /// <returns>Returns the IEITRawData instance in application context.</returns>
        /// <example>
        /// <code>
        /// IEITRawData eitRawData;
        /// // Creates the IEITRawData Instance.
        /// eitRawData = TVServiceAPI.Instance().CreateEITRawDataInstance();
        /// </code>
        /// </example>
        public IEITRawData CreateEITRawDataInstance()
        {
            string tempString = string.Format("@@@ Create EITRawDataInstance");
            Logger.Debug(tempString);
            EITRawData.InitTVSConnection(m_GetInstance());
            return EITRawData.Instance();
        }

        public IEWBS CreateEWBS()
        {
            string tempString = string.Format("@@@ Create EWBS");
            Logger.Debug(tempString);
            EWBS.InitTVSConnection(m_GetInstance());
            return EWBS.Instance();
        }

        /// <summary>
        /// Creates the IProgramSubscriber Instance.
        /// </summary>
        /// <param name="callback">The ProgramCallback object. It's used to call callback function by Program API.</param>
        /// <returns>The IProgramSubscriber instance in application context.</returns>
        /// <example>
        /// <code>
        ///  IProgramSubscriber programSubscriber;
        ///  ProgramCallback callback;
        ///  callback = new ProgramCallback();
        ///  // Creates the IProgramSubscriber Instance.
        ///  programSubscriber = TVServiceAPI.Instance().CreateProgramSubscriber(callback);
        /// </code>
        /// </example>
        public IProgramSubscriber CreateProgramSubscriber(ProgramCallback callback)
        {
            Logger.Debug("@@@ Create ProgramSubscriber");
            ProgramSubscriber.InitTVSConnection(m_GetInstance());
            ProgramSubscriber.SetCallback(callback);
            return ProgramSubscriber.Instance();
        }

        /// <summary>
        /// Creates the IScanData Instance.
        /// </summary>
        /// <returns>The IScanData instance in application context.</returns>
        /// <example>
        /// <code>
        ///  IScanData scanData;
        ///  // Creates the IScanData Instance.
        ///  scanData = TVServiceAPI.Instance().CreateScanData();
        /// </code>
        /// </example>
        public IScanData CreateScanData()
        {
            string tempString = string.Format("@@@ Create ScanData");
            Logger.Debug(tempString);
            API.Bridges.ScanData.InitTVSConnection(m_GetInstance());
            return API.Bridges.ScanData.Instance();
        }
        /// <summary>
        /// Creates the IChannelData Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by ChannelData module</param>
        /// <param name="screenId">The Screen Id</param>
        /// <returns>The IChannelData instance in application context.</returns>
        /// <example>
        /// <code>
        /// IChannelData channelData;
        /// EProfile profileId;
        /// ushort screenId=0;
        /// // Creates the IChannelData Instance.
        /// channelData = TVServiceAPI.Instance().CreateChannelData(profileId, screenId);
        /// </code>
        /// </example>
        public IChannelData CreateChannelData(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create ChannelData profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            API.Bridges.ChannelData.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return API.Bridges.ChannelData.Instance(handle);
        }
        /// <summary>
        /// Creates the IScanControl Instance.
        /// </summary>
        /// <returns>The IScanControl instance in application context.</returns>
        /// <example>
        /// <code>
        ///  IScanControl scanControl;
        ///  // Creates the IScanControl Instance.
        ///  scanControl = TVServiceAPI.Instance().CreateScanControl();
        /// </code>
        /// </example>
        public IScanControl CreateScanControl()
        {
            string tempString = string.Format("@@@ Create ScanControl");
            Logger.Debug(tempString);
            API.Bridges.ScanControl.InitTVSConnection(m_GetInstance());
            return API.Bridges.ScanControl.Instance();
        }

        /// <summary>
        /// Creates the ISectionSubscriber Instance.
        /// </summary>
        /// <param name="callback">The SectionCallback object. It's used to call callback function by Section API. </param>
        /// <param name="profileId">The profile handled by SectionSubscriber module</param>
        /// <param name="screenId">The Screen handled by SectionSubscriber module</param>
        /// <returns>The ISectionSubscriber instance in application context.</returns>
        /// <example>
        /// <code>
        /// ISectionSubscriber sectionSubscriber;
        /// EProfile profileId; ushort screenId;
        /// SectionCallback callback;
        /// // Creates the ISectionSubscriber Instance.
        /// sectionSubscriber = TVServiceAPI.Instance().CreateSectionSubscriber(callback, profileId, screenId);
        /// </code>
        /// </example>
        public ISectionSubscriber CreateSectionSubscriber(SectionCallback callback, EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create SectionSubscriber profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            SectionSubscriber.InitTVSConnection(m_GetInstance());
            SectionSubscriber.SetCallback(callback);
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return SectionSubscriber.Instance(handle);
        }
        /// <summary>
        /// Creates the ISectionFeeder Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by SectionFeeder module</param>
        /// <param name="screenId">The Screen handled by SectionFeeder module</param>
        /// <returns>The ISectionFeeder instance in application context.</returns>
        /// <example>
        /// <code>
        ///  ISectionFeeder sectionFeeder;
        ///  EProfile profileId; ushort screenId;
        ///  // Creates the ISectionFeeder Instance.
        ///  sectionFeeder = TVServiceAPI.Instance().CreateSectionFeeder(profileId, screenId);
        /// </code>
        /// </example>
        public ISectionFeeder CreateSectionFeeder(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create SectionFeeder profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            SectionFeeder.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return SectionFeeder.Instance(handle);
        }
        /// <summary>
        /// Creates the IReferenceCount Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by ReferenceCount module</param>
        /// <param name="screenId">The Screen id handled by ReferenceCount module</param>
        /// <returns>The IReferenceCount instance in application context.</returns>
        /// <example>
        /// <code>
        ///  IReferenceCount referenceCount;
        ///  EProfile profileId; ushort screenId;
        ///  // Creates the IReferenceCount Instance.
        ///  referenceCount = TVServiceAPI.Instance().CreateReferenceCount(profileId,screenId);
        /// </code>
        /// </example>
        public IReferenceCount CreateReferenceCount(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create ReferenceCount profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            ReferenceCount.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return ReferenceCount.Instance(handle);
        }
        /// <summary>
        /// Creates the IMultiView Instance.
        /// </summary>
        /// <returns>The IMultiView instance in application context.</returns>
        /// <example>
        /// <code>        
        /// IMultiView multiView;
        /// // Creates the IMultiView Instance.
        /// multiView = TVServiceAPI.Instance().CreateMultiView();
        /// </code>
        /// </example>
        public IMultiView CreateMultiView()
        {
            string tempString = string.Format("@@@ Create MultiView");
            Logger.Debug(tempString);
            MultiView.InitTVSConnection(m_GetInstance());
            return MultiView.Instance();
        }
        /// <summary>
        /// Creates the IAVControl Instance.
        /// </summary>
        /// <returns>The IAVControl instance in application context.</returns>
        /// <example>
        /// <code>
        /// IAVControl aVControl;
        /// // Creates the IAVControl Instance
        /// aVControl = TVServiceAPI.Instance().CreateAVControl();
        /// </code>
        /// </example>
        public IAVControl CreateAVControl(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create AVControl profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            AVControl.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return AVControl.Instance(handle);
        }
        /// <summary>
        /// Creates the IDataControl Instance.
        /// </summary>
        /// <returns>The IDataControl instance in application context.</returns>
        /// <example>
        /// <code>
        ///  IDataControl dataControl;
        ///  // Creates the IDataControl Instance.
        ///  dataControl = TVServiceAPI.Instance().CreateDataControl();
        /// </code>
        /// </example>
        public IDataControl CreateDataControl(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create DataControl profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            DataControl.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return DataControl.Instance(handle);
        }
        /// <summary>
        /// Creates the IDataSubscriber Instance.
        /// </summary>
        /// <returns>The IDataSubscriber instance in application context.</returns>
        /// <example>
        /// <code>
        ///  IDataSubscriber dataSubscriber;
        ///  // Creates the IDataSubscriber Instance.
        ///  dataSubscriber = TVServiceAPI.Instance().CreateDataSubscriber();
        /// </code>
        /// </example>
        public IDataSubscriber CreateDataSubscriber(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create DataSubscriber profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            DataSubscriber.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return DataSubscriber.Instance(handle);
        }
        /// <summary>
        /// Creates the IPESDataSubscriber Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by PESDataSubscriber module</param>
        /// <param name="screenId">The Screen handled by PESDataSubscriber module</param>
        /// <returns>The IPESDataSubscriber instance in application context.</returns>
        /// <example>
        /// <code>
        /// IPESDataSubscriber pesDataSubscriber;
        /// // Creates the IPESDataSubscriber Instance.
        /// pesDataSubscriber = TVServiceAPI.Instance().CreatePESDataSubscriber();
        /// </code>
        /// </example>      
        public IPESDataSubscriber CreatePESDataSubscriber(EProfile profileId, ushort screenId)
        {
            string tempString = string.Format("@@@ Create PESDataSubscriber profileId = {0}, screenId= {1}", profileId, screenId);
            Logger.Debug(tempString);
            PESDataSubscriber.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, screenId);
            return PESDataSubscriber.Instance(handle);
        }
        /// <summary>
        /// Creates the ISOSpecControl Instance.
        /// </summary>
        /// <returns>The ISOSpecControl instance in application context.</returns>
        /// <example>
        /// <code>
        /// ISOSpecControl soSpecControl;
        /// // Creates the ISOSpecControl Instance.
        /// soSpecControl = TVServiceAPI.Instance().CreateSOSpecControl();
        /// </code>
        /// </example>
        public ISOSpecControl CreateSOSpecControl()
        {
            Logger.Debug("@@@ Create SOSpecControl");
            SOSpecControl.InitTVSConnection(m_GetInstance());
            return SOSpecControl.Instance();
        }
        /// <summary>
        /// Creates the ISOSpecApp Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by SOSpecApp module</param>
        /// <param name="subId">The Sub system handled by SOSpecApp module</param>
        /// <returns>The ISOSpecApp instance in application context.</returns>
        /// <example>
        /// <code>
        ///  ISOSpecApp soSpecApp;
        ///  // Creates the ISOSpecApp Instance. 
        ///  soSpecApp = TVServiceAPI.Instance().CreateSOSpecApp(profileId, subId);
        /// </code>
        /// </example>
        public ISOSpecApp CreateSOSpecApp(EProfile profileId, ushort subId)
        {
            string tempString = string.Format("@@@ Create SOSpecApp profileId = {0}, screenId= {1}", profileId, subId);
            Logger.Debug(tempString);
            SOSpecApp.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, subId);
            return SOSpecApp.Instance(handle);
        }
        /// <summary>
        /// Creates the ISOSpecAppAnalog Instance.
        /// </summary>
        /// <returns>The ISOSpecAppAnalog instance in application context.</returns>
        /// <example>
        /// <code>
        /// ISOSpecAppAnalog soSpecAppAnalog;
        /// // Creates the ISOSpecAppAnalog Instance.
        /// soSpecAppAnalog = TVServiceAPI.Instance().CreateSOSpecAppAnalog();
        /// </code>
        /// </example>        
        public ISOSpecAppAnalog CreateSOSpecAppAnalog()
        {
            Logger.Debug("@@@ Create SOSpecAppAnalog");
            SOSpecAppAnalog.InitTVSConnection(m_GetInstance());
            return SOSpecAppAnalog.Instance();
        }
        /// <summary>
        /// Creates the ITunerControl Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by TunerControl module</param>
        /// <param name="subId">The Sub system handled by TunerControl module</param>
        /// <returns>The ITunerControl instance in application context.</returns>
        /// <example>
        /// <code>
        /// ITunerControl tunerControl;
        /// // Creates the ITunerControl Instance.
        /// tunerControl = TVServiceAPI.Instance().CreateTunerControl(profileId, subId);
        /// </code>
        /// </example>  
        public ITunerControl CreateTunerControl(EProfile profileId, ushort subId)
        {
            string tempString = string.Format("@@@ Create TunerControl profileId = {0}, screenId= {1}", profileId, subId);
            Logger.Debug(tempString);
            API.Bridges.TunerControl.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, subId);
            return API.Bridges.TunerControl.Instance(handle);
        }
        /// <summary>
        /// Creates the IServiceDataAux Instance.
        /// </summary>
        /// <param name="profileId">The profile handled by ServiceDataAux module</param>
        /// <param name="subId">The Sub system handled by ServiceDataAux module</param>
        /// <returns>The IServiceDataAux instance in application context.</returns>
        /// <example>
        /// <code>
        /// IServiceDataAux serviceDataAux;
        /// // Creates the IServiceDataAux Instance.
        /// serviceDataAux = TVServiceAPI.Instance().CreateServiceDataAux(profileId, subId);
        /// </code>
        /// </example>
        public IServiceDataAux CreateServiceDataAux(EProfile profileId, ushort subId)
        {
            string tempString = string.Format("@@@ Create ServiceDataAux profileId = {0}, screenId= {1}", profileId, subId);
            Logger.Debug(tempString);
            ServiceDataAux.InitTVSConnection(m_GetInstance());
            TVSHandle handle = new TVSHandle(profileId, subId);
            return ServiceDataAux.Instance(handle);
        }
        /// <summary>
        /// Creates the ICIStatus Instance.
        /// </summary>
        /// <returns>The ICIStatus instance in application context.</returns>
        /// <example>
        /// <code>
        /// ICIStatus cIStatus;
        /// // Creates the ICIStatus Instance.
        /// cIStatus = TVServiceAPI.Instance().CreateCIStatus();
        /// </code>
        /// </example>
        public ICIStatus CreateCIStatus()
        {
            Logger.Debug("@@@ Create CIStatus");
            CIStatus.InitTVSConnection(m_GetInstance());
            return CIStatus.Instance();
        }
        /// <summary>
        /// Creates the IDsm Instance.
        /// </summary>
        /// <param name="callback">callback to be called on <see cref="IDsm"/></param>
        /// <returns>The IDsm instance in application context.</returns>
        /// <example>
        /// <code>
        ///  IDsm dsm;
        ///  DsmCallback callback;
        ///  // Creates the IDsm Instance.
        ///  dsm = TVServiceAPI.Instance().CreateDsm(callback);
        /// </code>
        /// </example>
        public IDsm CreateDsm(DsmCallback callback)
        {
            Logger.Debug("@@@ Create Dsm");
            Dsm.InitTVSConnection(m_GetInstance());
            Dsm.Instance().SetCallbackFunction(callback);
            return Dsm.Instance();
        }
        /// <summary>
        /// Creates the ISatelliteSettings Instance.
        /// </summary>
        /// <returns>The ISatelliteSettings instance in application context.</returns>
        /// <example>
        /// <code>
        /// ISatelliteSettings satelliteSettings;
        /// // Creates the ISatelliteSettings Instance.
        /// satelliteSettings = TVServiceAPI.Instance().CreateSatelliteSettings();
        /// </code>
        /// </example>      
        public ISatelliteSettings CreateSatelliteSettings()
        {
            Logger.Debug("@@@ Create SatelliteSettings");
            SatelliteSettings.InitTVSConnection(m_GetInstance());
            return SatelliteSettings.Instance();
        }
        /// <summary>
        /// Creates the ISatelliteControl Instance.
        /// </summary>
        /// <returns>The ISatelliteControl instance in application context.</returns>
        /// <example>
        /// <code>
        /// ISatelliteControl satelliteControl;
        /// // Creates the ISatelliteControl Instance.
        /// satelliteControl = TVServiceAPI.Instance().CreateSatelliteControl();
        /// </code>
        /// </example>        
        public ISatelliteControl CreateSatelliteControl()
        {
            Logger.Debug("@@@ Create SatelliteControl");
            SatelliteControl.InitTVSConnection(m_GetInstance());
            return SatelliteControl.Instance();
        }
        /// <summary>
        /// Creates the IMultiScreen Instance.
        /// </summary>
        /// <returns>The IMultiScreen instance in application context.</returns>
        /// <example>
        /// <code>
        /// IMultiScreen multiScreen;
        /// // Creates the IMultiScreen Instance.
        /// multiScreen = TVServiceAPI.Instance().CreateMultiScreen();
        /// </code>
        /// </example>        
        public IMultiScreen CreateMultiScreen()
        {
            Logger.Debug("@@@ Create MultiScreen");
            MultiScreen.InitTVSConnection(m_GetInstance());
            return MultiScreen.Instance();
        }
        /// <summary>
        /// Creates the IConfigApp Instance.
        /// </summary>
        /// <returns>The IConfigApp instance in application context.</returns>
        /// <example>
        /// <code>
        /// IConfigApp configApp;
        /// // Creates the IConfigApp Instance.
        /// configApp = TVServiceAPI.Instance().CreateConfigApp();
        /// </code>
        /// </example>        
        public IConfigApp CreateConfigApp()
        {
            Logger.Debug("@@@ Create ConfigApp");
            ConfigApp.InitTVSConnection(m_GetInstance());
            return ConfigApp.Instance();
        }
        /// <summary>
        /// Creates the ITVPlus Instance.
        /// </summary>
        /// <returns>The ITVPlus instance in application context.</returns>
        /// <example>
        /// <code>
        /// ITVPlus tVPlus;
        /// // Creates the ITVPlus Instance.
        /// tVPlus = TVServiceAPI.Instance().CreateTVPlus();
        /// </code>
        /// </example> 
        public ITVPlus CreateTVPlus()
        {
            Logger.Debug("@@@ Create TVPlus");
            TVPlus.InitTVSConnection(m_GetInstance());
            return TVPlus.Instance();
        }
    }
}
