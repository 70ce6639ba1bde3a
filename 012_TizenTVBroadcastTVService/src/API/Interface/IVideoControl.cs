/*
 * Contract for setting and reading the picture size; SetPictureSize defaults save to true.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IVideoControl
    {
        int SetPictureSize(PictureSizeType pictureSize, bool save = true);
        int GetPictureSize(ref PictureSizeType pictureSize);
    }
}
