namespace Tizen.TV.HaloBinder;
///<since_tizen>5</since_tizen>
public enum ImageGravity
{
    /// <summary>Align the top-left corner of the scaled image to the top-left corner of the target box</summary>
    /// <since_tizen>5</since_tizen>
    TopLeft,
    /// <summary>Align the top-center of the scaled image to the top-center of the target box</summary>
    /// <since_tizen>5</since_tizen>
    Top,
    /// <summary>Align the top-right corner of the scaled image to the top-right corner of the target box</summary>
    /// <since_tizen>5</since_tizen>
    TopRight,
    /// <summary>Align the center-left corner of the scaled image to the center-left corner of the target box</summary>
    /// <since_tizen>5</since_tizen>
    Left,
    /// <summary>Align the center of the scaled image to the center of the target box</summary>
    /// <since_tizen>5</since_tizen>
    Center,
    /// <summary>Align the center-right corner of the scaled image to the center-right corner of the target box</summary>
    /// <since_tizen>5</since_tizen>
    Right,
    /// <summary>Align the bottom-left corner of the scaled image to the bottom-left corner of the target box</summary>
    /// <since_tizen>5</since_tizen>
    BottomLeft,
    /// <summary>Align the bottom-center corner of the scaled image to the bottom-center corner of the target box</summary>
    /// <since_tizen>5</since_tizen>
    Bottom,
    /// <summary>Align the bottom-right corner of the scaled image to the bottom-right corner of the target box</summary>
    /// <since_tizen>5</since_tizen>
    BottomRight,
    /// <summary>stretch whole image to fit target without respect to image ratio</summary>
    /// <since_tizen>5</since_tizen>
    ResizeFill,
    /// <summary>scale up/down image until the whole image can be shown for target box</summary>
    /// <since_tizen>5</since_tizen>
    ResizeAspect,
    /// <summary>scale up/down image until the height of image is same as height of target box</summary>
    /// <since_tizen>5</since_tizen>
    VerticalResizeAspect,
    /// <summary>scale up/down image until the width of image is same as width of target box</summary>
    /// <since_tizen>5</since_tizen>
    HorizontalResizeAspect,
    /// <summary>align the center of image to the center of target box and resizeAspect</summary>
    /// <since_tizen>5</since_tizen>
    CenterResizeAspect,
    /// <summary>align the left of image to the left side of target box and resizeAspect</summary>
    /// <since_tizen>5</since_tizen>
    LeftResizeAspect,
    /// <summary>align the right of image to the right side of target box and resizeAspect</summary>
    /// <since_tizen>5</since_tizen>
    RightResizeAspect,
    /// <summary>align the top of image to the top side of target box and resizeAspect</summary>
    /// <since_tizen>5</since_tizen>
    TopResizeAspect,
    /// <summary>align the bottom of image to the bottom side of target box and resizeAspect</summary>
    /// <since_tizen>5</since_tizen>
    BottomResizeAspect,
    /// <summary>if want to use user defiend regions and coordinates</summary>
    /// <since_tizen>5</since_tizen>
    UserDefined,
    /// <summary>image is same as image size's size, and align to top-left corner of target box</summary>
    /// <since_tizen>5</since_tizen>
    TopLeftCrop,
    /// <summary>image is same as image size's size, and align to top-center of target box</summary>
    /// <since_tizen>5</since_tizen>
    TopCrop,
    /// <summary>image is same as image size's size, and align to top-right corner of target box</summary>
    /// <since_tizen>5</since_tizen>
    TopRightCrop,
    /// <summary>image is same as image size's size, and align to center-left corner of target box</summary>
    /// <since_tizen>5</since_tizen>
    LeftCrop,
    /// <summary>image is same as image size's size, and align to center of target box</summary>
    /// <since_tizen>5</since_tizen>
    CenterCrop,
    /// <summary>image is same as image size's size, and align to center-right corner of target box</summary>
    /// <since_tizen>5</since_tizen>
    RightCrop,
    /// <summary>image is same as image size's size, and align to bottom-left corner of target box</summary>
    /// <since_tizen>5</since_tizen>
    BottomLeftCrop,
    /// <summary>image is same as image size's size, and align to bottom-center corner of target box</summary>
    /// <since_tizen>5</since_tizen>
    BottomCrop,
    /// <summary>image is same as image size's size, and align to bottom-right corner of target box</summary>
    /// <since_tizen>5</since_tizen>
    BottomRightCrop,
    /// <summary>image is round and has its original size, and align to center of target box</summary>
    /// <since_tizen>5</since_tizen>
    CircleCrop
}
