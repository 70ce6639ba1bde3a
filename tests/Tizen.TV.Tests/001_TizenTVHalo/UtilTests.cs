/*
 * Checks the object dump. The test sends stderr (fd 2) to a temporary file, raises the vconf key
 * through libtvstandin.so so that Halo writes its stage tree, and then puts stderr back. It parses
 * only the lines that carry the dump prefix.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Tizen.TV.Halo;
using Xunit;

namespace Tizen.TV.Tests.HaloPart
{
    [Collection("StandIn")]
    public class UtilTests
    {
        [DllImport("libtvstandin.so")] static extern void standin_clutter_vconf(string key);
        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int from, int to);

        [Fact]
        public void ObjectDumpKeyWritesTheStageTreeToTheLog()
        {
            string path = Path.GetTempFileName();
            BinderThread.Run(() =>
            {
                Halo.Halo.Initialize();
                Stage.Instance.Create(new Size(1920, 1080));
                var poster = new View { Name = "poster", Position2D = new Position2D(10, 20), Size = new Size(100, 50) };
                Stage.Instance.GetDefaultLayer().Add(poster);
                using (FileStream file = File.OpenWrite(path))
                {
                    // Keeps a copy of the real stderr so that dup2 can restore it once the dump
                    // has been written.
                    int saved = dup(2);
                    dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                    GC.Collect();
                    standin_clutter_vconf("memory/uifw/volt_objectdump");
                    dup2(saved, 2);
                }
                poster.Dispose();
            });
            // Substring(18) removes the 18-character prefix "HALO#_OBJECTDUMP: " from each kept
            // line.
            string[] dump = File.ReadAllLines(path).Where(l => l.StartsWith("HALO#_OBJECTDUMP: ")).Select(l => l.Substring(18)).ToArray();
            Assert.StartsWith(">>>", dump[0]);
            Assert.Equal("[Stage,(0,0,1920,1080)]", dump[1]);
            // The poster appears three levels deep, marked by "- - - ", and its tuple holds x, y,
            // width and height.
            Assert.Contains("- - - [View,\"poster\",\"show\",FA,(10,20,100,50)][bg_color:\"#00000000\"]", dump);
            Assert.Contains("END OBJECT DUMP", dump[^1]);
        }
    }
}
