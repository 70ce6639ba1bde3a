/*
 * Declares entry points in libtvs-api that take no argument or a single Int32 and return nothing;
 * callers invoke them directly as static methods, and no state is kept between calls.
 */
using System;
using System.Runtime.InteropServices;


namespace Tizen.TV.Broadcast.TVService.Core
{
    /// <summary>
    /// The library is loaded on the first call, which throws DllNotFoundException or
    /// EntryPointNotFoundException if the file or symbol is missing.
    /// </summary>
    public class OriginalAPITester
    {
        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalGetTVmode(Int32 subid);
        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalSetTVmode();

        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalGetCurrentServiceInfo();

        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalGetServiceList();

        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalGetServiceCount(Int32 AddWhere);

        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalGetPresentProgram();

        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalFindService();
        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalSetSource();

        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalUpdateServiceList(Int32 option);

        [DllImport("/usr/lib/libtvs-api.so")]
        public static extern void TestOriginalPerformance();
    }
}
