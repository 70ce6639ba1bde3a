/*
 * Sets, reads and watches vconf keys: a change callback records the key name with its string and
 * int values, and the tests check typed read-back, missing keys and wrong-type reads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tizen.TV.System;
using Xunit;

namespace Tizen.TV.Tests.TvSystem
{
    [Collection("StandIn")]
    public class VconfTests
    {
        [Fact]
        public void ValuesAreReadBackAndChangesNotified()
        {
            var seen = new List<string>();
            // The callback receives a pointer to a key node and marshals it before reading. The
            // string part is empty for an int key, and the int part is -1 for a string key, which
            // gives entries like "ko_KR-1".
            Vconf.VconfCallBack onChange = (node, data) =>
            {
                var keynode = Marshal.PtrToStructure<VconfKeyNode>(node);
                seen.Add(Vconf.KeynodeGetName(ref keynode) + "=" + Vconf.KeynodeGetStr(ref keynode) + Vconf.KeynodeGetInt(ref keynode));
            };
            Assert.Equal(0, Vconf.NotifyKeyChanged("db/test/lang", onChange, IntPtr.Zero));

            Vconf.SetString("db/test/lang", "ko_KR");
            // Setting the same value twice notifies only once, so one "ko_KR" entry is seen.
            Vconf.SetString("db/test/lang", "ko_KR");
            Vconf.SetInt("db/test/lang", 7);
            Assert.Equal(new[] { "db/test/lang=ko_KR-1", "db/test/lang=7" }, seen);
            Assert.Equal(0, Vconf.IgnoreKeyChanged("db/test/lang", onChange));
            // Keeps the delegate reachable until after it is unregistered, so native code never
            // calls a collected delegate.
            GC.KeepAlive(onChange);

            Vconf.SetBool("db/test/flag", true);
            Vconf.SetDouble("db/test/ratio", 0.5);
            Vconf.SetString("db/test/name", "tv");
            Assert.Equal(0, Vconf.GetBool("db/test/flag", out bool flag));
            Assert.Equal(0, Vconf.GetDouble("db/test/ratio", out double ratio));
            Assert.Equal((true, 0.5, "tv"), (flag, ratio, Vconf.GetString("db/test/name")));
        }

        [Fact]
        public void MissingKeyFailsAndNullKeyThrows()
        {
            // A missing key and a string key read as int both return -1, and a missing string
            // reads as "". A null value throws.
            Assert.Equal(-1, Vconf.GetInt("db/test/none", out _));
            Vconf.SetString("db/test/kind", "text");
            Assert.Equal(-1, Vconf.GetInt("db/test/kind", out _));
            Assert.Equal("", Vconf.GetString("db/test/none"));
            Assert.Throws<ArgumentNullException>(() => Vconf.SetString("db/test/name", null));
        }
    }
}
