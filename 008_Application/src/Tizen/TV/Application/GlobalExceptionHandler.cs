using System;
using System.Reflection;
using System.Diagnostics;

namespace Tizen.TV.Application
{
    /// <summary>
    /// A helper class to display and log information about unhandled exceptions.
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public sealed class GlobalExceptionHandler
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string _tag;
        private static object appdomain = null;

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public GlobalExceptionHandler()
        {
        }

        /// <summary>
        /// Log message Tag name
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static string Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        /// <summary>
        /// Initializes the GlobalExceptionHandler class with default tag("DOTNET_LAUNCHER").
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        public static void Initialize()
        {
            Initialize("DOTNET_LAUNCHER");
        }

        /// <summary>
        /// Initializes the GlobalExceptionHandler class.
        /// </summary>
        /// <param name="tag">log tag</param>
        /// <since_tizen> 3 </since_tizen>
        public static void Initialize(string tag)
        {
            Tag = tag;
            try
            {
                // Using reflection, initialize UnhandledExceptionHandler
                TypeInfo appDomainType = Type.GetType("System.AppDomain").GetTypeInfo();
                PropertyInfo currentDomainProperty = appDomainType.GetProperty("CurrentDomain", BindingFlags.Static | BindingFlags.Public);
                EventInfo unhandledExceptionEvent = appDomainType.GetDeclaredEvent("UnhandledException");

                appdomain = currentDomainProperty.GetValue(null, null);

                MethodInfo methodInfo = typeof(GlobalExceptionHandler).GetTypeInfo().GetDeclaredMethod("Proxy");
                Delegate delegatedObject = methodInfo.CreateDelegate(unhandledExceptionEvent.EventHandlerType);

                MethodInfo addEventListenerMethod = unhandledExceptionEvent.GetAddMethod(true);
                addEventListenerMethod.Invoke(appdomain, new[] { delegatedObject });
            }
            catch (Exception e)
            {
                for (var inner = e; inner != null; inner = inner.InnerException)
                {
                    Log.Debug(Tag, inner.ToString());
                }
            }
        }

        /// <summary>
        /// Print exception
        /// </summary>
        /// <param name="ex">exception to be printed</param>
        /// <since_tizen> 3 </since_tizen>
        private static void PrintException(Exception ex)
        {
            for (var inner = ex; inner != null; inner = inner.InnerException)
            {
                Log.Error(Tag, inner.ToString());
            }
        }

        /// <summary>
        /// Proxy method that is assigned for a delegate to indirect call by user event handler of exception handling.
        /// </summary>
        /// <param name="sender">object that is sended by event handler.</param>
        /// <param name="args">UnhandledExceptionEventArgs that is contais exception value.</param>
        /// <since_tizen> 3 </since_tizen>
        public static void Proxy(object sender, object args)
        {
            Log.Error(Tag, "UnhandledExceptionHandler Called");

            Exception e = null;

            try
            {
                Type t = Type.GetType("System.UnhandledExceptionEventArgs") ?? Type.GetType("UnhandledExceptionEventArgs");

                if (t == null)
                {
                    Log.Error(Tag, "ExceptionArgs is null");
                    throw new Exception("Error!!!");
                }

                TypeInfo exceptionArgsType = t.GetTypeInfo();
                PropertyInfo exceptionObjectProperty = exceptionArgsType.GetProperty("ExceptionObject");
                e = (Exception)exceptionObjectProperty.GetValue(args);
                Log.Error(Tag, "Exception = " + e);
                PrintException(e);
            }
            catch (Exception exception)
            {
                PrintException(exception);
            }
        }
    }
}
