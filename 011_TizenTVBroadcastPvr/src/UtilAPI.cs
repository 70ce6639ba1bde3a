using Tizen.TV.Broadcast.Pvr.Types;

namespace Tizen.TV.Broadcast.Pvr
{
    public class UtilAPI
    {
        static UtilAPI instance = null ;
        static object looker = new object();
        private UtilAPI() { }
        public static UtilAPI GetInstance()
        {
            if (instance == null)
            {
                lock (looker)
                {
                    if (instance == null)
                    {
                        instance = new UtilAPI();
                        return instance;
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// Gets file info.
        /// </summary>
        /// <param name="filePath">Reocrding file path.</param>
        /// <param name="pvrInfo">Recording file info.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetPvrFileInfo(string filePath , ref PvrFileInfo pvrInfo)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_pvr_file_info(filePath, ref pvrInfo);
        }

        /// <summary>
        /// Deletes record file.
        /// </summary>
        /// <param name="filePath"> The path of file to delete.</param>
        /// <param name="result">Whether to delete file successfully.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int DeleteRecordFile(string filePath, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_delete_record_file(filePath, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether the file is local recording.
        /// </summary>
        /// <param name="filePath"> The path of the file to check.</param>
        /// <param name="result"> True if the file is local recording. </param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsFileRecordedLocal(string filePath, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_file_recorded_local(filePath, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether the file is recording.
        /// </summary>
        /// <param name="filePath">The path of the file to check.</param>
        /// <param name="result">True if the file is recording.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsRecordingFile(string filePath, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_recording_file(filePath, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Checks whether the pvr is sopported or not.
        /// </summary>
        /// <param name="result">true if PVR is supported.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsSupportPvr(ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_support_pvr(ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Gets the nunmber of recorded files in media server.
        /// </summary>
        /// <param name="count">The number of recorded files in media server.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetSystemRecordNum(ref int count)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_system_record_num(ref count);
        }

        /// <summary>
        /// Gets thumbnail type from CI thumbnail.
        /// </summary>
        /// <param name="fileName">Filename(.ts, .ts.png, .ts.inf, .ts.jpg).</param>
        /// <param name="thumbType">Thumbnail type(PSPVR_THUMB_LOW or PSPVR_THUMB_HIGH or PSPVR_THUMB_UNKNOWN).</param>
        /// <param name="result">0 on success, -1 on failure.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetCiThumbType(string fileName, ref PsPvrThumbType thumbType, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_get_ci_thumb_type(fileName, ref thumbType, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Gets content info about the recorded file.
        /// </summary>
        /// <param name="fileName">Filename(.ts, .ts.png, .ts.inf, .ts.jpg) to get period.</param>
        /// <param name="infoType">Info type to get</param>
        /// <param name="playCount">Play count for the our north american CI Plus</param>
        /// <param name="result">Specifies whether success or failure of this function.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetContentInfo(string fileName, ref PsPvrInfoType infoType, ref int playCount, ref uint result)
        {
            return PvrServiceCTypeAPI.svc_pvr_get_content_info(fileName, ref infoType, ref playCount, ref result);
        }

        /// <summary>
        /// Checks whether whole file is exceeded retention limit or not.
        /// </summary>
        /// <param name="fileName">Filename(.ts, .ts.png, .ts.inf, .ts.jpg).</param>
        /// <param name="limitFile">result of the whole file is exceeded retention.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsThisWholeFileExceededRetentionLimit(string fileName, ref bool limitFile)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_this_whole_file_exceeded_retention_limit(fileName, ref tsRESULT);
            limitFile = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// Gets expired sections in the file.
        /// </summary>
        /// <param name="fileName">Filename(.ts, .ts.png, .ts.inf, .ts.jpg).</param>
        /// <param name="expiredContentSections">Array pointer of expired section Timelines</param>
        /// <param name="expiredContentSectionsLen">Size of the expired array</param>
        /// <param name="result">Specifies whether success or failure of this function.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int GetExpiredContentSections(string fileName, ref PsExpiredContentSection expiredContentSections, ref int expiredContentSectionsLen, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_get_expired_content_sections(fileName, ref expiredContentSections, ref expiredContentSectionsLen, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }


        /// <summary>
        /// Checks whether this content is blocked by parental control or not.
        /// </summary>
        /// <param name="fileName">Filename(.ts, .ts.png, .ts.inf, .ts.jpg).</param>
        /// <param name="result">result of whether this content file is blocked or not.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsBlockedByParentalControl(string fileName, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_blocked_by_parental_control(fileName, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }

        /// <summary>
        /// This function is to determine whether a thumbnail is passively broken by the PVR module.
        /// </summary>
        /// <param name="fileName">Filename(.ts, .ts.png, .ts.inf, .ts.jpg).</param>
        /// <param name="position">Position want to know if a thumbnail is valid or not.</param>
        /// <param name="result">result of checking validation of thumbnail file.</param>
        /// <returns>0 on success, -1 on failure</returns>
        public int IsThumbnailValid(string fileName, int position, ref bool result)
        {
            uint tsRESULT = 0;
            int tsErrRET = PvrServiceCTypeAPI.svc_pvr_is_thumbnail_valid(fileName, position, ref tsRESULT);
            result = (tsRESULT == 1) ? true : false;
            return tsErrRET;
        }
    }
}
