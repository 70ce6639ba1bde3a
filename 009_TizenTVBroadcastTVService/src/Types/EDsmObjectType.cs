/*
 * Gives the kind of a DSM object, with DSM_OBJECT_TYPE_UNKNOWN at 0 and file through stream event
 * numbered 1 to 5.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDsmObjectType
    {
        DSM_OBJECT_TYPE_UNKNOWN = 0,
        DSM_OBJECT_TYPE_FILE,
        DSM_OBJECT_TYPE_SGW,
        DSM_OBJECT_TYPE_DIRECTORY,
        DSM_OBJECT_TYPE_STREAM,
        DSM_OBJECT_TYPE_STREAM_EVENT
    }
}
