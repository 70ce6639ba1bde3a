/*
 * Acts as a process-wide entry point that lazily creates one shared TVServiceAPIConnection and
 * hands it to each bridge class before returning that bridge's instance. Every Create method calls
 * InitTVSConnection with m_GetInstance() first, because bridge constructors wait on the connection
 * to create their interface. Factories that take a profile and screen or sub id either pass them
 * on directly or wrap them in a TVSHandle. The finalizer destroys the shared connection and sets
 * it to null, so a later m_GetInstance builds a new one.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.API.Bridges;

namespace Tizen.TV.Broadcast.TVService
{
  public class TVServiceAPI
  {  

    /// <summary>
    /// locker guards creation of _instance. locker2 guards creation and teardown of the shared
    /// connection.
    /// </summary>
    private static object locker = new object();
    private static object locker2 = new object();
    private static TVServiceAPI _instance;
    /// <summary>
    /// Static, so every TVServiceAPI object and every bridge class uses this one connection.
    /// </summary>
    private static TVServiceAPIConnection pTVSConnection;

    protected TVServiceAPI()
    {
    }

    ~TVServiceAPI()
    {
      // The null test is made outside the lock, and the lock is then held while Destroy runs and
      // the field is cleared.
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

    public static TVServiceAPI Instance()
    {
      // Double-checked locking: the inner test stops a second thread that waited on the lock from
      // building another instance.
      if (_instance == null)
      {
        lock (locker)
        {
          if (_instance == null)
            _instance = new TVServiceAPI();
        }
      }
      return _instance;
    }

    public API.Interface.IServiceNavigation CreateServiceNavigation(Profile profileId, ushort subId)
    {
      String str = string.Format("@@@ Create ServiceNavigation profileId = {0}, subid = {1}", profileId, subId);
      Logger.Debug(str);
      // Must run before Instance, since a newly built ServiceNavigation waits on this connection
      // in its constructor.
      ServiceNavigation.InitTVSConnection(m_GetInstance());
      Logger.Debug("@@@ return ServiceNavigation.Instance(profileId, subId);");
      return ServiceNavigation.Instance(profileId, subId);
    }

    private TVServiceAPIConnection m_GetInstance()
    {
      // These name and path are used only when a new connection is constructed.
      string serviceName = "com.quavilor.TVService.SignalIFace";
      string objectPath = "/com/quavilor/TVService/SignalObject";
      // Same double-checked pattern as Instance, guarded by locker2 so it does not race with the
      // finalizer's teardown.
      if (pTVSConnection == null)
      {
        lock (locker2)
        {
          if (pTVSConnection == null)
            pTVSConnection = new TVServiceAPIConnection(serviceName, objectPath, true);
        }
      }
      return pTVSConnection;
    }

    public API.Interface.IServiceGuide CreateServiceGuide()
    {
      Logger.Debug("@@@ Create ServiceGuide");
      ServiceGuide.InitTVSConnection(m_GetInstance());
      Logger.Debug("@@@ return ServiceGuide.Instance();");
      return ServiceGuide.Instance();
    }

    public API.Interface.ISourceControl CreateSourceControl(Profile profileId, ushort subId)
    {
      String str = string.Format("@@@ Create SourceControl profileId = {0}, subid = {1}", profileId, subId);
      Logger.Debug(str);
      SourceControl.InitTVSConnection(m_GetInstance());
      Logger.Debug("@@@ return SourceControl.Instance();");
      // Unlike the handle-based factories below, the profile and sub id are passed to Instance
      // separately.
      return SourceControl.Instance(profileId, subId);
    }

    public API.Interface.IService CreateService()
    {
      Logger.Debug("@@@ Create Service");
      Service.InitTVSConnection(m_GetInstance());
      Logger.Debug("@@@ return Service.Instance();");
      return Service.Instance();
    }

    public API.Interface.IUtil CreateUtil()
    {
      Logger.Debug("@@@ Create Util");
      Util.InitTVSConnection(m_GetInstance());
      return Util.Instance();
    }

    public API.Interface.ISignalSubscriber CreateSignalSubscriber(SignalCallbackObject callbackobj)
    {
      Logger.Debug("@@@ Create SignalSubscriber");
      SignalSubscriber.InitTVSConnection(m_GetInstance());
      // Replaces the callback object shared by all signal handling each time this factory is
      // called.
      SignalSubscriber.SetCallback(callbackobj);
      return SignalSubscriber.Instance();
    }
    public API.Interface.IVideoControl CreateVideoControl(Profile profileId, ushort screenId)
    {
      String str = string.Format("@@@ Create VideoControl profileId = {0}, screenId = {1}", profileId, screenId);
      Logger.Debug(str);
      VideoControl.InitTVSConnection(m_GetInstance());
      // The profile and screen id are wrapped in a handle that selects which per-screen instance
      // Instance returns.
      TVSHandle tvsHandle = new TVSHandle(profileId, screenId);
      return VideoControl.Instance(tvsHandle);
    }
    
    public API.Interface.IReferenceCount CreateReferenceCount(Profile profileId, ushort screenId)
    {
      String str = string.Format("@@@ Create ReferenceCount profileId = {0}, screenId= {1}", profileId, screenId);
      Logger.Debug(str);
      ReferenceCount.InitTVSConnection(m_GetInstance());
      TVSHandle tvsHandle = new TVSHandle(profileId, screenId);
      return ReferenceCount.Instance(tvsHandle);
    }
    public API.Interface.IAVControl CreateAVControl(Profile profileId, ushort screenId)
    {
      String str = string.Format("@@@ Create AVControl profileId = {0}, screenId= {1}", profileId, screenId);
      Logger.Debug(str);
      AVControl.InitTVSConnection(m_GetInstance());
      TVSHandle tvsHandle = new TVSHandle(profileId, screenId);
      return AVControl.Instance(tvsHandle);
    }

    public API.Interface.IDataControl CreateDataControl(Profile profileId, ushort screenId)
    {
      String str = string.Format("@@@ Create DataControl profileId = {0}, screenId= {1}", profileId, screenId);
      Logger.Debug(str);
      DataControl.InitTVSConnection(m_GetInstance());
      TVSHandle tvsHandle = new TVSHandle(profileId, screenId);
      return DataControl.Instance(tvsHandle);
    }

    public API.Interface.IServiceOperatorSpecControl CreateServiceOperatorSpecControl()
    {
      Logger.Debug("@@@ Create ServiceOperatorSpecControl");
      // Takes no profile or screen, so it returns a single shared instance.
      ServiceOperatorSpecControl.InitTVSConnection(m_GetInstance());
      return ServiceOperatorSpecControl.Instance();
    }

    public API.Interface.IServiceDataAux CreateServiceDataAux( Profile profileId, ushort subId)
    {
      String str = string.Format("@@@ Create ServiceDataAux profileId = {0}, screenId= {1}", profileId, subId);
      Logger.Debug(str);
      ServiceDataAux.InitTVSConnection(m_GetInstance());
      // The sub id goes into the same handle field pair that the other factories fill with a
      // screen id.
      TVSHandle tvsHandle = new TVSHandle(profileId, subId);
      return ServiceDataAux.Instance(tvsHandle);
    }
  }
}
