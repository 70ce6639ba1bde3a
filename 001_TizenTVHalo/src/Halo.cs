using System;
using System.Reflection;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// @brief The main class of Halo .Net API.
    /// </summary>
    /// @remarks Halo is responsible for Halo Initialization, Finalization and style loading.
    public class Halo
    {
        public Halo()
        {
        }

        /// <summary>
        /// Library Initialization Point.
        /// Initializes the backend and the event manager and loads the optional style assembly.
        /// </summary>
        /// @see Finalize()
        /// @return 0 for Halo initializing succeeded.
        public static int Initialize()
        {
            AppManager.Instance.BackendInitialize();
            EventManager.CreateEventManager();
            FocusManager.Enable = true;

            Assembly haloStyle = null;
            try
            {
                haloStyle = Assembly.Load(new AssemblyName("Tizen.TV.HaloStyle"));
            }
            catch (Exception e)
            {
                haloStyle = null;
                HaloLogger.Log(e.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            }
            if (haloStyle != null)
            {
                var supportiveType = haloStyle.GetType("Tizen.TV.HaloStyle.Style");
                if (supportiveType != null)
                {
                    StyleImpl supporter = Activator.CreateInstance(supportiveType) as StyleImpl;
                    if (supporter != null)
                        Style.Instance = supporter as StyleImpl;
                }
            }

            HaloLogger.Log("Halo# .netcore initialized!", "HALO#", HaloLogger.LogLevel.LOG_ERROR);
            return 0;
        }

        /// <summary>
        /// Halo .Net finalization.
        /// Disables focus management.
        /// </summary>
        /// @see Initialize()
        /// @return 0 for Halo finalizing succeeded.
        public static int Finalize()
        {
            HaloLogger.Log("Halo# finalized!", "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            FocusManager.Enable = false;

            return 0;
        }
    }
}
