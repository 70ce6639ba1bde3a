namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines type of signal.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESignalType
    {
        SIGNAL_TYPE_BEGIN = 0x10,                   //16
        SIGNAL_SEARCH_CHANNEL = 0x10,
        SIGNAL_CHANNEL_FOUND,
        SIGNAL_SEARCH_CHANNEL_DONE,
        SIGNAL_SEARCH_OPTION_CHANGE,
        SIGNAL_SEARCH_SERVICE_LIST_FULL,                                /**< External type */
        SIGNAL_SERVICE_LIST_CHANGED,                            /**< External type */
        SIGNAL_DIGITURK_AUTO_TUNING_RESULT,                             /**< External type */
        SIGNAL_EPG_COMPLETED,                                                               /**< External type */
        SIGNAL_PROGRAM_CHANGED,                                 /**< External type */
        SIGNAL_EXT_SOURCE_CHANGE_START,                             /**< External type */
        SIGNAL_EXT_SOURCE_SIGNAL_OK,                                /**< External type */
        SIGNAL_EXT_SOURCE_NOT_SUPPORT,                              /**< External type */
        SIGNAL_EXT_SOURCE_NO_SIGNAL,                                /**< External type */
        SIGNAL_EXT_SOURCE_UNPLUG,                               /**< External type */
        SIGNAL_EXT_SOURCE_STOP,                                 /**< External type */
        SIGNAL_PVR_SYSTEM_EVENT,                                /**< External type */
        SIGNAL_RATING_CHANGED,                                  /**< External type */
        SIGNAL_CHANNEL_SCRAMBLED_FOUND,                             /**< External type */
        SIGNAL_SEARCH_SCRAMBLE,                                 /**< External type */
        SIGNAL_SEARCH_SCRAMBLE_DONE,                                /**< External type */
        SIGNAL_CI_MMI_SESSION_CLOSED,                               /**< External type */
        SIGNAL_CI_MMI_ENQUIRY_RECEIVED,                             /**< External type */
        SIGNAL_CI_MMI_TEXT_RECEIVED,                                /**< External type */
        SIGNAL_CI_MMI_MENU_RECEIVED,                                /**< External type */
        SIGNAL_CI_MMI_LIST_RECEIVED,                                /**< External type */
        SIGNAL_CI_MMI_STATUS_CHANGED,                               /**< External type */
        SIGNAL_CI_CAM_READY_STATUS_CHANGED,                             /**< External type */
        SIGNAL_CI_CHECK_PARENTAL_RATING_HANDLERS,                           /**< External type */
        SIGNAL_CI_PIN_REPLY_TO_PIN_MMI_REQ,                         /**< External type */
        SIGNAL_CI_PIN_REPLY_TO_PIN_CMD,                             /**< External type */
        SIGNAL_CI_PIN_REPLY_TO_PIN_PLAYBACK,                            /**< External type */
        SIGNAL_CI_PIN_REPLY_TO_PIN_EVENT,                           /**< External type */
        SIGNAL_RECV_CURRENT_EVENT,                              /**< External type */
        SIGNAL_CI_APP_MMI_START_APP,                                /**< External type */
        SIGNAL_CI_APP_MMI_FILE_ACK,                             /**< External type */
        SIGNAL_CI_APP_MMI_ABORT_REQ,                                /**< External type */
        SIGNAL_CI_APP_MMI_ABORT_ACK,                                /**< External type */
        SIGNAL_CI_CAM_UGRADE_STATUS_CHANGE,                             /**< External type */
        SIGNAL_CI_OPERATOR_PROFILE_STATUS_CHANGE,                           /**< External type */
        SIGNAL_CI_SAS_STATUS_CHANGE,                                /**< External type */
        SIGNAL_CI_CA_SYSTEMS_CHANGE,                                /**< External type */
        SIGNAL_CI_SLOT_TEST_RESULT,                             /**< External type */
        SIGNAL_CI_CAM_MONITOR_STATUS,                               /**< External type */
        SIGNAL_TUNE_START,                                  /**< External type */
        SIGNAL_TUNE_SUCCESS,                                /**< External type */
        SIGNAL_TUNER_LOCK_FAIL,                                 /**< External type */
        SIGNAL_SERVICE_LOCKED,                              /**< External type */
        SIGNAL_TUNE_STOP,                               /**< External type */
        SIGNAL_SIGNAL_STRENGTH,                             /**< External type */
        SIGNAL_CHANGE_TV_MODE,                              /**< External type */
        SIGNAL_RESOLUTION_CHANGED,                              /**< External type */
        SIGNAL_CAPTION_DESCRIPTOR,                              /**< External type */
        SIGNAL_SI_TIME_OUT,                             /**< External type */
        SIGNAL_SI_CHANGED,                              /**< External type */
        SIGNAL_TUNE_PREPARATION,                                /**< External type */
        SIGNAL_TUNE_ABANDONED,                              /**< External type */
        SIGNAL_TUNE_WEAK_SIGNAL,                                /**< External type */
        SIGNAL_SOURCE_STATE_CHANGED,                            /**< External type */
        SIGNAL_MTS_CHANGED,                             /**< External type */
        SIGNAL_TVS_ACTIVATE,                                /**< Internal type */
        SIGNAL_TVS_DEACTIVATE,                              /**< Internal type */
        SIGNAL_IGNORE_TVS_ACTIVE,                               /**< Internal type */
        SIGNAL_DELIVERY_SYSTEM_CHANGED,                             /**< External type */
        SIGNAL_PRESENT_EIT_CHANGED,                             /**< External type */
        SIGNAL_FOLLOWING_EIT_CHANGED,                               /**< External type */
        SIGNAL_SI_STARTED,                              /**< External type */
        SIGNAL_PICTURE_SIZE_CHANGE,                             /**< External type */
        SIGNAL_COUNTRY_CHANGED,                             /**< External type */
        SIGNAL_SEARCH_HOMING_CHANNEL_DONE,                              /**< External type */
        SIGNAL_PES_CHANGED,                                 /**< External type */
        SIGNAL_CAPTION_DATA_MODE_CHANGED,                               /**< External type */
        SIGNAL_LOCK_SUCCESS,                                /**< External type */
        SIGNAL_BDWISE_CONNECTED_CHANGE,                             /**< External type */
        SIGNAL_BDWISE_PANEL_OFF_CHANGE,                             /**< External type */
        SIGNAL_VSI_3D_CHANGE,                               /**< External type */
        SIGNAL_UNMUTE_VIDEO,                                /**< External type */
        SIGNAL_NEW_TRANSPONDERS_DETECTED,                           /**< External type */
        SIGNAL_BAT_CHANGED,                             /**< External type */
        SIGNAL_RECEIVED_MATCHED_3DCHANNEL,                              /**< External type */ /* support 3d autoshift MenuInfo. added 3d channel found event */
        SIGNAL_DATA_SERVICE,                                /* For PIP display */
        SIGNAL_SCRAMBLED_SERVICE,                               /* For PIP display */
        SIGNAL_CLEAR_SERVICE,                               /* For PIP display */
        SIGNAL_NOT_AVAILABLE_SERVICE,                               /* For PIP display */
        SIGNAL_TUNE_FOR_FEEDING_SI,                             /* When SI information lists are changed, this signal informes this fact to MW guide for feeding the changed SI information. */
        SIGNAL_CI_VIDEODEC_ERROR_DETECT,                            /* For iPlate(Common Interface). When VideoDEC hangup occurs, This signals informs it to Show_Message and close it after 3 seconds. */
        SIGNAL_RATING_CHANGED_FROM_GUIDE,                               /* Support CI+ 1.3 feature */
        SIGNAL_MAJOR_TUNE,                              /* ATSC */
        SIGNAL_TUNE_VIRTUAL,                                /* TUNE_VIRTUAL is SID based tuning for ExtService */
        SIGNAL_TUNE_VIRTUAL_NOTSUPPORTED,                               /* Notfification SIGNAL that Virtual tune is not supported. */
        SIGNAL_PROGRAM_CHANGE_EPG_DATA_DYNAMIC_UPDATED,                         /* EPG update when service changed */
        SIGNAL_EPG_LOAD_COMPLETED,                              /* SICAS Event Update Completed */
        SIGNAL_REQUEST_BOUQUET_ID,                              /* Finland SDT changed about scan SDT information */
        SIGNAL_SYSTEM_TIME_UPDATED,                             /* System time updated by TDT/TOT */
        SIGNAL_KR3DSERVICE_DISAPPEAR,                               /* For KOR 3D */
        SIGNAL_CHANNEL_FREQUENCY_ADJUSTMENT,                            /* Fine Tune */
        SIGNAL_FED_SECTIONS_PROCESSED,                              /* purged sections processed */
        SIGNAL_ASM_DEACTIVATE_PIPELINE,                             /* Asm deactivate pipeline because quad decoder is busy */
        SIGNAL_SOURCE_FAILED_BY_RESOURCE_RESTICTION,                            /*signal that source change is failed for the sake of resource restriction between MPEG and HEVC */
        SIGNAL_MLS_RESOURCE_CONFLICT,                               /* signal MLS Resource that MPEG 4k service and hevc full service is made*/
        SIGNAL_SUBSCRIBE_CHANGE_SUBID,                              /* Used in case of that tru subid is changed */
        SIGNAL_SOURCECHANGE_PREPARATION,                                /*signal that source change is Preparation */
        SIGNAL_SOURCECHANGE_ABANDONED,                              /*signal that source change is Abandoned */
        SIGNAL_CI_CA_REPLY, // Added for OPL TM 12 Starts
        SIGNAL_CI_TUNE_ACK_SERVICE_CHANGE_ALLOWED,
        SIGNAL_CI_TUNE_ACK_SERVICE_CHANGE_NOT_ALLOWED,
        SIGNAL_CI_TUNE_ACK_SOURCE_CHANGE_ALLOWED,
        SIGNAL_CI_TUNE_ACK_SOURCE_CHANGE_NOT_ALLOWED,
        SIGNAL_CI_REQUEST_TUNE_BLOCKING, //Added For OPL 12 Ends
        SIGNAL_NORWAY_TIMELOCK_CHANGED,                             // TV-APP for Norway Timelock change
        SIGNAL_IGNORE_TVS_DEACTIVE,                             /* For IPC. Instead of ignoring, going to inactive state */
        SIGNAL_PIPELINE_ACTIVATE_FAIL,                              // Support HEVC Main10
        SIGNAL_SOURCE_INFO_CHANGE,                              /* AV source colorspace changed */
        SIGNAL_DUALVIEW_STOP,
        SIGNAL_JUST_UPDATE_SERVICEID,                               /* used for just update service id of transponderinstance */
        SIGNAL_EWBS_STATE_CHANGE,
        SIGNAL_CI_TUNER_RELEASE_REPLY_STATUS,                           // Added for OPL TM 12
        SIGNAL_TUNE_TO_SERVICEID,                               /* used for when count of DataBase service is not matched with MemDB */
        SIGNAL_EWBS_CHANGED,
        SIGNAL_CAS_PIPELINE_TUNER_STATUS,                               // added for kr cas (cas_interface)
        SIGNAL_CAS_SERVICE_CHANGE,                                 // added for kr cas (cas_provider -> sec_cas.ch)
        SIGNAL_CAS_PID_SET,                                      // added for kr cas
        SIGNAL_CAS_PID_SET_DONE,                          // added for kr cas
        SIGNAL_CAS_TUNER_DEMODULATOR_STATUS_CHANGED,      // added for kr cas
        SIGNAL_CAS_DECODER_ERROR_STATUS_CHANGED,          // added for kr cas
        SIGNAL_TYPE_END = 0xfff,
    }
}
