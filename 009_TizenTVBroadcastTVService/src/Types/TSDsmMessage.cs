/*
 * Defines DSM message records: TSDsmMessage holds a session handle, a status, a message type and a
 * native user pointer, and TSDsmAttach, TSDsmObject and TSDsmStream each add their own fields on
 * top of it. Every field is marked with a TagAttribute whose value comes from a per-class Tag
 * enum. The subclass enums start at 100, the value of TAG_MAX, so their numbers stay above the
 * base tags 0 to 3. TSDsmObject embeds a TSDsmExceptionServiceXFR, whose tags start again at 0
 * because it is a separate class. All properties are plain get/set pairs with no checks.
 */
using Tizen.TV.Broadcast.Common;
using Tizen.TV.Broadcast.TVService.Extensions;
using Tizen.TV.Broadcast.TVService.Types;
using System;
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSDsmMessage
    {
        /// <summary>
        /// Base tags run from 0 to 3, and TAG_MAX (100) marks where the subclass tag enums begin.
        /// </summary>
        public enum Tag {
            TAG_HANDLE = 0,
            TAG_STATUS,
            TAG_MESSAGETYPE,
            TAG_USERPARAM,
            TAG_MAX = 100,
        }

        [TagAttribute(Tag.TAG_HANDLE)]
        private uint _sessionHandle;
        [TagAttribute(Tag.TAG_STATUS)]
        private EDsmStatus _status;
        [TagAttribute(Tag.TAG_MESSAGETYPE)]
        private EDsmMessageType _messageType;
        /// <summary>
        /// Raw native pointer; nothing in these classes allocates or frees what it points to.
        /// </summary>
        [TagAttribute(Tag.TAG_USERPARAM)]
        private IntPtr _userParam;

        /// <summary>
        /// Runs before every subclass constructor, so each derived message starts with handle 0,
        /// unknown status and type, and IntPtr.Zero.
        /// </summary>
        public TSDsmMessage()
        {
            _sessionHandle = 0;
            _status = EDsmStatus.DSM_STATUS_UNKNOWN;
            _messageType = EDsmMessageType.DSM_MSG_UNKNOWN;
            _userParam = IntPtr.Zero;
        }

        #region Property

        /// <summary>
        /// Gets or sets the session handle
        /// </summary>
        public uint sessionHandle
        {
            get { return _sessionHandle; }
            set { _sessionHandle = value; }
        }

        /// <summary>
        /// Gets or sets the state of Message
        /// </summary>
        public EDsmStatus status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Gets or sets the type of message
        /// </summary>
        public EDsmMessageType messageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        /// <summary>
        /// Gets or sets the user parameter
        /// </summary>
        public IntPtr userParam
        {
            get { return _userParam; }
            set { _userParam = value; }
        }
        #endregion
    }

    public class TSDsmAttach : TSDsmMessage
    {
        /// <summary>
        /// Starts at 100 so the domain prefix tag stays clear of the inherited tags 0 to 3.
        /// </summary>
        public enum DsmAttachTag {
            TAG_DOMAINPREFIX = 100,
        }

        [TagAttribute(DsmAttachTag.TAG_DOMAINPREFIX)]
        private string _domainPrefix;

        /// <summary>
        /// Runs after the base constructor and sets an empty domain prefix rather than null.
        /// </summary>
        public TSDsmAttach() {
            _domainPrefix = string.Empty;
        }

        #region Property

        /// <summary>
        /// Gets or sets the domain prefix for this Attach
        /// </summary>
        public string domainPrefix {
            get { return _domainPrefix; }
            set { _domainPrefix = value; }
        }
        #endregion
    }

    public class TSDsmObject : TSDsmMessage
    {
        /// <summary>
        /// Values run from 100 (TAG_PATH) to 107 (TAG_FILECONTENT2), above the inherited tags;
        /// TSDsmAttach and TSDsmStream also start their own fields at 100.
        /// </summary>
        public enum TSDsmObjectTag {
            TAG_PATH = 100,
            TAG_OBJLOADTYPE,
            TAG_OBJECTTYPE,
            TAG_CREATIONTIME,
            TAG_SERVICEXFR,
            TAG_CONTENTTYPE,
            TAG_MODULEVERSION,
            TAG_FILECONTENT2
        }

        [TagAttribute(TSDsmObjectTag.TAG_PATH)]
        private string _path;
        [TagAttribute(TSDsmObjectTag.TAG_OBJLOADTYPE)]
        private EDsmObjectLoadType _objectLoadType;
        [TagAttribute(TSDsmObjectTag.TAG_OBJECTTYPE)]
        private EDsmObjectType _objectType;
        [TagAttribute(TSDsmObjectTag.TAG_CREATIONTIME)]
        private uint _creationTime;
        [TagAttribute(TSDsmObjectTag.TAG_SERVICEXFR)]
        private TSDsmExceptionServiceXFR _serviceXFR;
        [TagAttribute(TSDsmObjectTag.TAG_CONTENTTYPE)]
        private string _contentType;
        [TagAttribute(TSDsmObjectTag.TAG_MODULEVERSION)]
        private byte _moduleVersion;
        [TagAttribute(TSDsmObjectTag.TAG_FILECONTENT2)]
        private List<byte> _file;

        /// <summary>
        /// Leaves _path unset, so path returns null until it is assigned; the other fields get
        /// unknown enums, zeros, an empty content type, an empty file list and a fresh service xfr
        /// record.
        /// </summary>
        public TSDsmObject()
        {
            _objectLoadType = EDsmObjectLoadType.DSM_OBJLOAD_UNKNOWN;
            _objectType = EDsmObjectType.DSM_OBJECT_TYPE_UNKNOWN;
            _creationTime = 0;
            _serviceXFR = new TSDsmExceptionServiceXFR();
            _contentType = string.Empty;
            _moduleVersion = 0;
            _file = new List<byte>();
        }

        #region Property

        /// <summary>
        /// Gets or sets the path of the file
        /// </summary>
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Gets or sets the object load type
        /// </summary>
        public EDsmObjectLoadType objectLoadType
        {
            get { return _objectLoadType; }
            set { _objectLoadType = value; }
        }

        /// <summary>
        /// Gets or sets the object type
        /// </summary>
        public EDsmObjectType objectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }

        /// <summary>
        /// Gets or sets the creation time of the file
        /// </summary>
        public uint creationTime
        {
            get { return _creationTime; }
            set { _creationTime = value; }
        }

        /// <summary>
        /// Gets or sets the service xfr for which this object belongs
        /// </summary>
        public TSDsmExceptionServiceXFR serviceXFR
        {
            // Returns the embedded record itself, so changes made through the returned object
            // alter this TSDsmObject.
            get { return _serviceXFR; }
            set { _serviceXFR = value; }
        }

        public string contentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        /// <summary>
        /// Gets or sets the module version of this dsm message
        /// </summary>
        public byte moduleVersion
        {
            get { return _moduleVersion; }
            set { _moduleVersion = value; }
        }

        /// <summary>
        /// Gets or sets the file
        /// </summary>
        public List<byte> file
        {
            // The getter and setter pass the list reference through, so the byte content is shared
            // rather than copied.
            get { return _file; }
            set { _file = value; }
        }
        #endregion
    }

    public class TSDsmStream : TSDsmMessage
    {
        /// <summary>
        /// The stream handle and service ID take tags 100 and 101, after the inherited base tags.
        /// </summary>
        public enum TSDsmStreamTag {
            TAG_STREAMHANDLE = 100,
            TAG_SERVICEID
        }

        [TagAttribute(TSDsmStreamTag.TAG_STREAMHANDLE)]
        private uint _streamHandle;
        [TagAttribute(TSDsmStreamTag.TAG_SERVICEID)]
        private UInt16 _serviceID;

        public TSDsmStream()
        {
            _streamHandle = 0;
            _serviceID = 0;
        }

        public uint streamHandle
        {
            get { return _streamHandle; }
            set { _streamHandle = value; }
        }

        /// <summary>
        /// The service ID is 16 bits wide, unlike the 32-bit stream and session handles.
        /// </summary>
        public UInt16 serviceID
        {
            get { return _serviceID; }
            set { _serviceID = value; }
        }
    }

    public class TSDsmExceptionServiceXFR
    {
        /// <summary>
        /// These tags belong to this class alone and start at 0, separate from the message tag
        /// ranges.
        /// </summary>
        public enum Tag {
            TAG_NSAP = 0,
            TAG_OBJTYPE,
            TAG_PATH
        }

        [TagAttribute(Tag.TAG_NSAP)]
        private List<byte> _nsap;
        [TagAttribute(Tag.TAG_OBJTYPE)]
        private EDsmObjectType _objectType;
        [TagAttribute(Tag.TAG_PATH)]
        private List<byte> _path;

        /// <summary>
        /// Starts with empty nsap and path byte lists and an unknown object type; path here is raw
        /// bytes, unlike the string path of TSDsmObject.
        /// </summary>
        public TSDsmExceptionServiceXFR()
        {
            _nsap = new List<byte>();
            _objectType = EDsmObjectType.DSM_OBJECT_TYPE_UNKNOWN;
            _path = new List<byte>();
        }

        #region Property

        /// <summary>
        /// Gets or sets the nsap
        /// </summary>
        public List<byte> nsap
        {
            get { return _nsap; }
            set { _nsap = value; }
        }

        /// <summary>
        /// Gets or sets the type of object
        /// </summary>
        public EDsmObjectType objectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }

        public List<byte> path
        {
            get { return _path; }
            set { _path = value; }
        }
        #endregion
    }
}
