namespace Tizen.TV.HaloBinder;
public enum TextScrollType
{
    StartOutsideStopOutside,     /* The text starts from the out of box to the left , and stops when it is out of box to the right */
    StartOutsideStopInside,      /* The text starts from the out of box to the left, and slows down when it meets the right side */
    StartInsideStopOutside,      /* The text starts from the right side and stops when it is out of box */
    StartInsideStopInside,       /* The text starts from the right side, and slows down wehn it meets the right side */
    Continous,                   /* The text continuously rotate */
    Invalid                      /* The text can't be shown */
}
