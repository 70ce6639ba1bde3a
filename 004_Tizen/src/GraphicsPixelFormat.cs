namespace Tizen.TV.HaloBinder;
///<since_tizen>5</since_tizen>
public enum GraphicsPixelFormat
{
    /// <summary> Unknow Pixel Format</summary>
    /// <since_tizen>5</since_tizen>
    Any,
    /// Alpha: 8 bits
    A8                  = 17,
    /// Red: 5 bits Green: 6 bits Blue: 5 bits
    RGB565              = 4,
    /// Red: 4 bits Green: 4 bits Blue: 4 bits Alpha:4 bits
    RGBA4444            = 21,
    /// Red: 5 bits Green: 5 bits Blue: 5 bits Alpha:1 bits
    RGBA5551            = 22,
    /// this pixel format cannot use on graphics layer
    YUV                 = 7,
    /// Grayscale: 8bits.
    G8                  = 8,
    /// Red: 8 bits Green: 8 bits Blue: 8 bits
    RGB888              = 2,
    BGR888              = 34,
    RGBA8888            = 19,
    BGRA8888            = 51,
    ARGB8888            = 83,
    ABGR8888            = 115,
    RGBA1010102         = 29,
    BGRA1010102         = 61,
    ARGB2101010         = 93,
    ABGR2101010         = 125,

    RGBA8888Pre         = 147,
    BGRA8888Pre         = 179,
    ARGB8888Pre         = 211,
    ABGR8888Pre         = 243,
    RGBA4444Pre         = 149,
    RGBA5551Pre         = 150,
    RGBA1010102Pre      = 157,
    BGRA1010102Pre      = 189,
    ARGB2101010Pre      = 221,
    ABGR2101010Pre      = 253,
    Depth16             = 265,
    Depth32             = 259,
    Depth24Stencil8     = 771,

    ETC1NoMipmaps       = 1024,
    ETC2RGBNoMipmaps    = 1025,
    ETC2RGBANoMipmapsOld = 1026,
    ETC2EACRGBANoMipmaps= 1027,
    ETC2RGBA1NoMipmaps  = 1028,
    ETC2RNoMipmaps      = 1029,
    ETC2RGNoMipmaps     = 1030,
    ETC2RSignedNoMipmaps= 1031,
    ETC2RGSignedNoMipmaps=1032,

    NotSupported        = 1033
}
