namespace Tizen.TV.Halo
{
    /// <summary> Key codes </summary>
    public enum MineTVKeyCode : ushort
    {
        #region Direction keys
        /// <summary>Direction key left.</summary>
        Left = 113,
        /// <summary>Direction key right.</summary>
        Right = 114,
        #endregion

        #region SpaceTouch INPUT KEY
        /// <summary>3D Position Left. </summary>
        XF86PosLeft = (ushort)398,

        /// <summary>3D Position Right. </summary>
        XF86PosRight = (ushort)399,

        /// <summary>3D Position Center. </summary>
        XF86PosCenter = (ushort)400,

        /// <summary>Hovering. </summary>
        XF86Hovering = (ushort)401,

        /// <summary>Proximity Illumination 1. </summary>
        XF86Illumination1 = (ushort)402,

        /// <summary>Proximity Illumination 2. </summary>
        XF86Illumination2 = (ushort)403,

        /// <summary>Proximity Illumination 3. </summary>
        XF86Illumination3 = (ushort)404,

        /// <summary>Proximity Illumination 4. </summary>
        XF86Illumination4 = (ushort)405,

        /// <summary>Proximity Illumination 5. </summary>
        XF86Illumination5 = (ushort)406,

        /// <summary>Horizontal Motion. </summary>
        XF86Horizontal = (ushort)407,

        /// <summary>Vertical Motion. </summary>
        XF86Vertical = (ushort)408,

        /// <summary>Jog Dial ClockWise. </summary>
        XF86CW = (ushort)409,

        /// <summary>Jog Dial Counter ClockWise. </summary>
        XF86CCW = (ushort)410,

        /// <summary>Nearst distance from screen. </summary>
        XF86DistNearest = (ushort)411,

        /// <summary> Near Distance from screen. </summary>
        XF86DistNear = (ushort)412,

        /// <summary> far distance from screen. </summary>
        XF86DistFar = (ushort)413,

        /// <summary> farest distance from screen. </summary>
        XF86DistFarest = (ushort)414,

        /// <summary>3D Touch ON. </summary>
        XF86TouchOn = (ushort)415,

        /// <summary>3D Touch OFF. </summary>
        XF86TouchOff = (ushort)416,

        /// <summary>3D Touch near(from press to touch). </summary>
        XF86TouchNear = (ushort)417,

        /// <summary>3D Touch far(from touch to press). </summary>
        XF86TouchFar = (ushort)418,

        /// <summary>3D Position 1(X0, Y0). </summary>
        XF86TouchPos1 = (ushort)419,

        /// <summary>3D Position 2(X1, Y0). </summary>
        XF86TouchPos2 = (ushort)420,

        /// <summary>3D Position 3(X2, Y0). </summary>
        XF86TouchPos3 = (ushort)421,

        /// <summary>3D Position 4(X3, Y0). </summary>
        XF86TouchPos4 = (ushort)422,

        /// <summary>3D Position 5(X4, Y0). </summary>
        XF86TouchPos5 = (ushort)423,

        /// <summary>3D Position 6(X5, Y0). </summary>
        XF86TouchPos6 = (ushort)424,

        /// <summary>3D Position 7(X6, Y0). </summary>
        XF86TouchPos7 = (ushort)425,

        /// <summary>3D Position 8(X7, Y0). </summary>
        XF86TouchPos8 = (ushort)426,

        /// <summary>3D Position 9(X8, Y0). </summary>
        XF86TouchPos9 = (ushort)427,

        /// <summary>3D Position 10(X9, Y0). </summary>
        XF86TouchPos10 = (ushort)428,

        /// <summary>3D Position 11(X10, Y0). </summary>
        XF86TouchPos11 = (ushort)429,

        /// <summary>3D Position 12(X11, Y0). </summary>
        XF86TouchPos12 = (ushort)430,

        /// <summary>3D Position 13(X12, Y0). </summary>
        XF86TouchPos13 = (ushort)431,

        /// <summary>3D Position 14(X13, Y0). </summary>
        XF86TouchPos14 = (ushort)432,

        /// <summary>3D Position 15(X14, Y0). </summary>
        XF86TouchPos15 = (ushort)433,

        /// <summary>3D Position 16(X15, Y0). </summary>
        XF86TouchPos16 = (ushort)434,

        /// <summary>3D Position 17(X0, Y1). </summary>
        XF86TouchPos17 = (ushort)435,

        /// <summary>3D Position 18(X1, Y1). </summary>
        XF86TouchPos18 = (ushort)436,

        /// <summary>3D Position 19(X2, Y1). </summary>
        XF86TouchPos19 = (ushort)437,

        /// <summary>3D Position 20(X3, Y1). </summary>
        XF86TouchPos20 = (ushort)438,

        /// <summary>3D Position 21(X4, Y1). </summary>
        XF86TouchPos21 = (ushort)439,

        /// <summary>3D Position 22(X5, Y1). </summary>
        XF86TouchPos22 = (ushort)440,

        /// <summary>3D Position 23(X6, Y1). </summary>
        XF86TouchPos23 = (ushort)441,

        /// <summary>3D Position 24(X7, Y1). </summary>
        XF86TouchPos24 = (ushort)442,

        /// <summary>3D Position 25(X8, Y1). </summary>
        XF86TouchPos25 = (ushort)443,

        /// <summary>3D Position 26(X9, Y1). </summary>
        XF86TouchPos26 = (ushort)444,

        /// <summary>3D Position 27(X10, Y1). </summary>
        XF86TouchPos27 = (ushort)445,

        /// <summary>3D Position 28(X11, Y1). </summary>
        XF86TouchPos28 = (ushort)446,

        /// <summary>3D Position 29(X12, Y1). </summary>
        XF86TouchPos29 = (ushort)447,

        /// <summary>3D Position 30(X13, Y1). </summary>
        XF86TouchPos30 = (ushort)448,

        /// <summary>3D Position 31(X14, Y1). </summary>
        XF86TouchPos31 = (ushort)449,

        /// <summary>3D Position 32(X15, Y1). </summary>
        XF86TouchPos32 = (ushort)450,

        /// <summary>3D Position 33(X0, Y2). </summary>
        XF86TouchPos33 = (ushort)451,

        /// <summary> 3D Position 34(X1, Y2). </summary>
        XF86TouchPos34 = (ushort)452,

        /// <summary> 3D Position 35(X2, Y2). </summary>
        XF86TouchPos35 = (ushort)453,

        /// <summary> 3D Position 36(X3, Y2). </summary>
        XF86TouchPos36 = (ushort)454,

        /// <summary> 3D Position 37(X4, Y2). </summary>
        XF86TouchPos37 = (ushort)455,

        /// <summary> 3D Position 38(X5, Y2). </summary>
        XF86TouchPos38 = (ushort)456,

        /// <summary> 3D Position 39(X6, Y2). </summary>
        XF86TouchPos39 = (ushort)457,

        /// <summary> 3D Position 40(X7, Y2). </summary>
        XF86TouchPos40 = (ushort)458,

        /// <summary> 3D Position 41(X8, Y2). </summary>
        XF86TouchPos41 = (ushort)459,

        /// <summary> 3D Position 42(X9, Y2). </summary>
        XF86TouchPos42 = (ushort)460,

        /// <summary> 3D Position 43(X10, Y2). </summary>
        XF86TouchPos43 = (ushort)461,

        /// <summary> 3D Position 44(X11, Y2). </summary>
        XF86TouchPos44 = (ushort)462,

        /// <summary> 3D Position 45(X12, Y2). </summary>
        XF86TouchPos45 = (ushort)463,

        /// <summary> 3D Position 46(X13, Y2). </summary>
        XF86TouchPos46 = (ushort)464,

        /// <summary> 3D Position 47(X14, Y2). </summary>
        XF86TouchPos47 = (ushort)465,

        /// <summary> 3D Position 48(X15, Y2). </summary>
        XF86TouchPos48 = (ushort)466,

        /// <summary> 3D Position 49(X0, Y3). </summary>
        XF86TouchPos49 = (ushort)467,

        /// <summary> 3D Position 50(X1, Y3). </summary>
        XF86TouchPos50 = (ushort)468,

        /// <summary> 3D Position 51(X2, Y3). </summary>
        XF86TouchPos51 = (ushort)469,

        /// <summary> 3D Position 52(X3, Y3). </summary>
        XF86TouchPos52 = (ushort)470,

        /// <summary> 3D Position 53(X4, Y3). </summary>
        XF86TouchPos53 = (ushort)471,

        /// <summary> 3D Position 54(X5, Y3). </summary>
        XF86TouchPos54 = (ushort)472,

        /// <summary> 3D Position 55(X6, Y3). </summary>
        XF86TouchPos55 = (ushort)473,

        /// <summary> 3D Position 56(X7, Y3). </summary>
        XF86TouchPos56 = (ushort)474,

        /// <summary> 3D Position 57(X8, Y3). </summary>
        XF86TouchPos57 = (ushort)475,

        /// <summary> 3D Position 58(X9, Y3). </summary>
        XF86TouchPos58 = (ushort)476,

        /// <summary> 3D Position 59(X10, Y3). </summary>
        XF86TouchPos59 = (ushort)477,

        /// <summary> 3D Position 60(X11, Y3). </summary>
        XF86TouchPos60 = (ushort)478,

        /// <summary> 3D Position 61(X12, Y3). </summary>
        XF86TouchPos61 = (ushort)479,

        /// <summary> 3D Position 62(X13, Y3). </summary>
        XF86TouchPos62 = (ushort)480,

        /// <summary> 3D Position 63(X14, Y3). </summary>
        XF86TouchPos63 = (ushort)481,

        /// <summary> 3D Position 64(X15, Y3). </summary>
        XF86TouchPos64 = (ushort)482,

        /// <summary> 3D Position 65(X0, Y4). </summary>
        XF86TouchPos65 = (ushort)483,

        /// <summary> 3D Position 66(X1, Y4). </summary>
        XF86TouchPos66 = (ushort)484,

        /// <summary> 3D Position 67(X2, Y4). </summary>
        XF86TouchPos67 = (ushort)485,

        /// <summary> 3D Position 68(X3, Y4). </summary>
        XF86TouchPos68 = (ushort)486,

        /// <summary> 3D Position 69(X4, Y4). </summary>
        XF86TouchPos69 = (ushort)487,

        /// <summary> 3D Position 70(X5, Y4). </summary>
        XF86TouchPos70 = (ushort)488,

        /// <summary> 3D Position 71(X6, Y4). </summary>
        XF86TouchPos71 = (ushort)489,

        /// <summary> 3D Position 72(X7, Y4). </summary>
        XF86TouchPos72 = (ushort)490,

        /// <summary> 3D Position 73(X8, Y4). </summary>
        XF86TouchPos73 = (ushort)491,

        /// <summary> 3D Position 74(X9, Y4). </summary>
        XF86TouchPos74 = (ushort)492,

        /// <summary> 3D Position 75(X10, Y4). </summary>
        XF86TouchPos75 = (ushort)493,

        /// <summary> 3D Position 76(X11, Y4). </summary>
        XF86TouchPos76 = (ushort)494,

        /// <summary> 3D Position 77(X12, Y4). </summary>
        XF86TouchPos77 = (ushort)495,

        /// <summary> 3D Position 78(X13, Y4). </summary>
        XF86TouchPos78 = (ushort)496,

        /// <summary> 3D Position 79(X14, Y4). </summary>
        XF86TouchPos79 = (ushort)497,

        /// <summary> 3D Position 80(X15, Y4). </summary>
        XF86TouchPos80 = (ushort)498,

        /// <summary> 3D Position 81(X0, Y5). </summary>
        XF86TouchPos81 = (ushort)499,

        /// <summary> 3D Position 82(X1, Y5). </summary>
        XF86TouchPos82 = (ushort)500,

        /// <summary> 3D Position 83(X2, Y5). </summary>
        XF86TouchPos83 = (ushort)501,

        /// <summary> 3D Position 84(X3, Y5). </summary>
        XF86TouchPos84 = (ushort)502,

        /// <summary> 3D Position 85(X4, Y5). </summary>
        XF86TouchPos85 = (ushort)503,

        /// <summary> 3D Position 86(X5, Y5). </summary>
        XF86TouchPos86 = (ushort)504,

        /// <summary> 3D Position 87(X6, Y5). </summary>
        XF86TouchPos87 = (ushort)505,

        /// <summary> 3D Position 88(X7, Y5). </summary>
        XF86TouchPos88 = (ushort)506,

        /// <summary> 3D Position 89(X8, Y5). </summary>
        XF86TouchPos89 = (ushort)507,

        /// <summary> 3D Position 90(X9, Y5). </summary>
        XF86TouchPos90 = (ushort)508,

        /// <summary> 3D Position 91(X10, Y5). </summary>
        XF86TouchPos91 = (ushort)509,

        /// <summary> 3D Position 92(X11, Y5). </summary>
        XF86TouchPos92 = (ushort)510,

        /// <summary> 3D Position 93(X12, Y5). </summary>
        XF86TouchPos93 = (ushort)511,

        /// <summary> 3D Position 94(X13, Y5). </summary>
        XF86TouchPos94 = (ushort)512,

        /// <summary> 3D Position 95(X14, Y5). </summary>
        XF86TouchPos95 = (ushort)513,

        /// <summary> 3D Position 96(X15, Y5). </summary>
        XF86TouchPos96 = (ushort)514,

        /// <summary> 3D Position 97(X0, Y6). </summary>
        XF86TouchPos97 = (ushort)515,

        /// <summary> 3D Position 98(X1, Y6). </summary>
        XF86TouchPos98 = (ushort)516,

        /// <summary> 3D Position 99(X2, Y6). </summary>
        XF86TouchPos99 = (ushort)517,

        /// <summary> 3D Position 100(X3, Y6). </summary>
        XF86TouchPos100 = (ushort)518,

        #endregion
    }
}
