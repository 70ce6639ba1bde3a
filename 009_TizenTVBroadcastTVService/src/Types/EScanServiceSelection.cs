/*
 * Service selection for scanning, where -1 means no selection and HD starts at 0.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScanServiceSelection
	{
		SCAN_SERVICE_SELECTION_NONE = -1,

		SCAN_SERVICE_SELECTION_HD = 0,

		SCAN_SERVICE_SELECTION_SD = 1,

		SCAN_SERVICE_SELECTION_FREE = 2
	}
}
