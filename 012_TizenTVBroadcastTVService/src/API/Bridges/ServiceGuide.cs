/*
 * Provides the one shared ServiceGuide bridge for the program guide API. It is created lazily on
 * the first Instance call over the connection given to InitTVSConnection, which must be called
 * first because the constructor uses that connection at once.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    /// <summary>
    /// ServiceGuide API
    /// </summary>
    public class ServiceGuide : Interface.IServiceGuide
    {

        /// <summary>
        /// Values run consecutively from zero, and the blank lines do not break the sequence, so
        /// SwapPrograms is 8 and SaveProgramData is 16.
        /// </summary>
        internal enum FunctionCode
        {
            GetSplitProgramList = 0,
            GetProgramList,
            GetProgramList2,
            GetProgram,
            GetProgram4,
            GetProgram5,
            GetPresentProgram,
            GetGenreList,

            SwapPrograms,
            CheckProgramExists,
            GetBarkerChannel,
            GetSimulcastInfo,
            GetProgramListByGenre,
            CheckServiceInGroup,
            SetEPGDynamicUpdateEventFocusRange,
            GetProgramList4,

            SaveProgramData
        };

        static ServiceGuide _instance = null;
        static TVServiceAPIConnection _pTVSConnection;
        string _interfaceName = "com.quavilor.IServiceGuide";
        static object looker = new object();

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// ServiceGuide Constructor
        /// </summary>
        protected ServiceGuide()
        {
            // Instance calls this inside its lock, so concurrent first callers wait until this
            // wait returns.
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// ServiceGuide API Instance
        /// </summary>
        public static ServiceGuide Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new ServiceGuide();
                    }
                }
            }
            return _instance;
        }
    }
}
