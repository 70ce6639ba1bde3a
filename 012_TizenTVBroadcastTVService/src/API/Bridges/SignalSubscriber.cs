/*
 * Provides one process-wide SignalSubscriber that routes IPC messages of the signal type from the
 * shared connection to a registered callback object. SetCallback stores that object and registers
 * OnSignalCallback for IPC_MESSAGE_SIGNAL. InitTVSConnection must run before SetCallback and
 * before the first Instance call. SignalKey orders keys by type, then profile, then screen, so it
 * can key the sorted UserDataMap. The one-argument Subscribe uses the main profile, screen 0 and a
 * new object.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;
using Tizen.TV.Broadcast.TVService.Core;

namespace Tizen.TV.Broadcast.TVService.API.Bridges {
  public partial class SignalSubscriber : Interface.ISignalSubscriber
  {
    // command
    internal enum FunctionCode:int
    {
      Subscribe = 0,
      Unsubscribe = 1,
    };

    //class to use sorted dictionary key for get callbacks
    private class SignalKey : IComparable
    {
      SignalType   type;
      Profile   profile;
      ushort  screen;

      public SignalKey(SignalType t, Profile p, ushort s)
      {
        type = t;  profile = p;  screen = s;
      }

      /// <summary>
      /// Short form for signals not tied to a screen, so it uses the main profile and screen 0.
      /// </summary>
      public SignalKey(SignalType t)
      {
        type = t; profile = Profile.Main; screen = 0;
      }

      //just support sorted dictionary
      public int CompareTo(object obj)
      {
        // Compares type, then profile, then screen, and returns 0 only when all three match. For
        // example, equal type and profile with screens 2 and 5 falls through to -1. obj is cast
        // without a check, so a non-SignalKey argument throws InvalidCastException.
        if(type > ((SignalKey)obj).type)
            return 1;

        if(type == ((SignalKey)obj).type)
        {
          if(profile > ((SignalKey)obj).profile)
            return 1;

          if(profile == ((SignalKey)obj).profile)
          {
            if(screen > ((SignalKey)obj).screen)
                return 1;

            if(screen == ((SignalKey)obj).screen)
                return 0;
          }
        }
        return -1;
      }

      public static bool operator < (SignalKey key1, SignalKey key2)
      {
        // Uses the same type, profile, screen order as CompareTo. When all three are equal,
        // control falls to the type comparison and returns false.
        if(key1.type == key2.type)
        {
          if(key1.profile == key2.profile)
          {
            if(key1.screen != key2.screen)
              return (key1.screen < key2.screen) ? true : false;
          } else {
            return (key1.profile < key2.profile) ? true : false;
          }
        }
        return (key1.type < key2.type) ? true : false;
      }

      public static bool operator > (SignalKey key1, SignalKey key2)
      {
        if(key1.type == key2.type)
        {
          if(key1.profile == key2.profile)
          {
            if(key1.screen != key2.screen)
              return (key1.screen > key2.screen) ? true : false;
          } else {
            return (key1.profile > key2.profile) ? true : false;
          }
        }
        return (key1.type > key2.type) ? true : false;
      }
    }//class

    /// <summary>
    /// Static, so it is shared by every subscriber. Its order comes from SignalKey.CompareTo.
    /// </summary>
    static SortedDictionary<SignalKey, object> UserDataMap = new SortedDictionary<SignalKey, object>();
    private static object looker = new object();
    private string _interfaceName = "com.quavilor.ISignalSubscriber";

    
    private static SignalSubscriber _instance;
    private static TVServiceAPIConnection _pTVSConnection;
    /// <summary>
    /// Static and replaced on each SetCallback call, so the callback object set last is the one
    /// used for every signal.
    /// </summary>
    private static SignalCallbackObject m_callbackobj = null;

    protected SignalSubscriber()
    {
      _pTVSConnection.WaitForCreateInterface(_interfaceName);
    }

    public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
    {
      _pTVSConnection = pTVSConnection;
    }

    public static SignalSubscriber Instance()
    {
      // Double-checked locking: the unlocked test skips the lock once the instance exists, and the
      // inner test stops two threads from both constructing it.
      if (_instance == null)
      {
        lock (looker) { 
          if (_instance == null) 
          {
            Logger.Debug("@@@ New Instance");
            _instance = new SignalSubscriber();
            return _instance;
          }
        }
      }
      return _instance;
    }

    public static void SetCallback(SignalCallbackObject callbackobj)
    {
      m_callbackobj = callbackobj; 
      // OnSignalCallback is wrapped in a delegate and handed to the connection for signal
      // messages.
      IPCCallbackFunction d = new IPCCallbackFunction(OnSignalCallback);
      string str = string.Format("CallbackFunction :{0}", d);
      Logger.Debug(str);
      _pTVSConnection.SetCallbackFunction(EIPCMessageType.IPC_MESSAGE_SIGNAL, d);
    }

    public int Subscribe(SignalType type)
    {
      // Passes a new object as user data, with the main profile and screen 0.
      return Subscribe( type, new object(), Profile.Main, 0 ) ;
    }


  }//class
}
