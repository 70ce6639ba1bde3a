/*
 * Lists ETC1 and ETC2 compressed texture formats without mipmaps, ending with a NotSupported
 * value.
 */
namespace Tizen.TV.HaloBinder;
internal enum CompressedImageFormat
{
    ETC1NoMIPMPAS,
    ETC2RGBNoMIPMAPS,
    ETC2RGBANoMIPMAPSOLD,
    ETC2EACRGBANoMIPMAPS,
    ETC2RGBA1NoMIPMAPS,
    ETC2RNoMIPMAPS,
    ETC2RGNoMIPMAPS,
    ETC2RSignedNoMIPMAPS,
    ETC2RGSignedNoMIPMAPS,
    NotSupported
}
