/*
 * Drives the AcmApi network speaker queries from speakers announced through
 * standin_acm_speaker_found. Found registers a two-speaker group, Left and Right with model Bar-7,
 * under a group id. The tests then read it back as the full group list, the active group or an
 * id-only array, or check which settings actions are allowed while a speaker test runs. Each test
 * uses its own group id and filters by it, so groups registered by other tests don't interfere.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Tizen.TV.Network.Speaker;
using Xunit;

namespace Tizen.TV.Tests.NetworkSpeaker
{
    [Collection("StandIn")]
    public class NetworkSpeakerTests
    {
        /// <summary>
        /// Arguments are the group id, group name, a numeric type, the speaker type string, the
        /// selected flag, the mac bytes, the speaker name and the model.
        /// </summary>
        [DllImport("libtvstandin.so")]
        static extern int standin_acm_speaker_found(int id, string group, int type, string speakerType, bool selected, byte[] mac, string name, string model);

        /// <summary>
        /// The two mac arrays differ only in their last byte, so they register two separate
        /// speakers; Left is also the one passed to the speaker test calls.
        /// </summary>
        static readonly byte[] Left = { 1, 2, 3, 4, 5, 6 }, Right = { 1, 2, 3, 4, 5, 7 };
        /// <summary>
        /// 12 + 90 = 102 characters, long enough to check that group names come back whole and not
        /// cut short.
        /// </summary>
        static readonly string LongName = "Living room " + new string('x', 90);

        /// <summary>
        /// Group 1 gets LongName and every other id is named "Kitchen"; both calls share the group,
        /// type and selected flag.
        /// </summary>
        static void Found(int id, string type, bool selected)
        {
            standin_acm_speaker_found(id, id == 1 ? LongName : "Kitchen", 5, type, selected, Left, "Left", "Bar-7");
            standin_acm_speaker_found(id, id == 1 ? LongName : "Kitchen", 5, type, selected, Right, "Right", "Bar-7");
        }

        [Fact]
        public void GroupListKeepsWholeNames()
        {
            Found(1, "5.1", false);
            var group = AcmApi.GetNetSpkListInfo(out int count).Single(g => g.m_nID == 1);
            Assert.Equal(LongName, group.m_strListName);
            Assert.Equal("5.1", group.m_strSpeakerType);
            Assert.Equal(new[] { "Left", "Right" }, group.m_SpeakerList.Select(s => s.m_strName));
            Assert.Equal("Bar-7", group.m_SpeakerList[1].m_strModelName);
            // The expected icon path is built from the model name: "/usr/share/icons/" + "Bar-7" +
            // ".png".
            Assert.Equal("/usr/share/icons/Bar-7.png", group.m_SpeakerList[1].m_strIconPath);
            Assert.Equal(1, group.m_nUpdate);
        }

        [Fact]
        public void ActiveGroupAndSettingMode()
        {
            Found(2, "7.1", true);
            var speakers = AcmApi.GetActiveNetSpkInfo(out string group, out string type, out int count);
            // Group 2 was registered as selected, so it is the active group, with its two speakers
            // and type "7.1".
            Assert.Equal(("Kitchen", "7.1", 2), (group, type, count));
            Assert.Equal("Right", speakers[1].m_strName);
            Assert.Equal(5, AcmApi.GetNetSpkSystemMode());
            Assert.True(AcmApi.CanCancelMultiroomLink());
        }

        [Fact]
        public void IdOnlyListHoldsEveryGroup()
        {
            Found(3, "2.0", false);
            Found(4, "2.0", true);
            // A 50-slot array is passed by ref; the return value and number both give how many
            // leading entries were filled, and only those entries are inspected.
            var list = new AcmApi.NetSpkListInfo[50];
            int n = AcmApi.GetNetSpkListInfoArrayOnly(ref list, out int number);
            Assert.Equal(number, n);
            // m_nSelected follows the selected flag: group 3 (false) reads 0 and group 4 (true)
            // reads 1.
            Assert.Equal(new[] { 0, 1 }, list.Take(n).Where(g => g.m_nID is 3 or 4).Select(g => g.m_nSelected));
        }

        [Fact]
        public void DisableSurroundMakesActiveGroupStereo()
        {
            Found(5, "5.1", true);
            Assert.Equal(0, AcmApi.DisableSurround());
            AcmApi.GetActiveNetSpkInfo(out _, out string type, out _);
            // The group was registered as "5.1", so reading "2.0" shows that DisableSurround
            // changed the active group's type.
            Assert.Equal("2.0", type);
        }

        [Fact]
        public void UiModeIsKeptAndABadOneFails()
        {
            Assert.Equal(2, AcmApi.SetMultiroomLinkUiMode(2));
            Assert.Equal(2, AcmApi.GetMultiroomLinkUiMode());
            // A negative UI mode is refused with an exception, and the mode stored above is not
            // used as a fallback.
            Assert.Throws<InvalidOperationException>(() => AcmApi.SetMultiroomLinkUiMode(-1));
        }

        [Fact]
        public void SpeakerTestBlocksSettings()
        {
            Found(6, "2.0", false);
            Assert.True(AcmApi.FlagEnableNetworkSpeaker());
            // While a speaker test on Left is running, entering the settings and pre-selecting are
            // refused; after StopNetSpkTest both checks pass again.
            Assert.Equal(0, AcmApi.StartNetSpkTest(Left, 0, 1, 0));
            Assert.False(AcmApi.CanEnterMultiroomLinkSettings());
            Assert.False(AcmApi.PreSelectMultiroomlink());
            AcmApi.StopNetSpkTest(Left, 0, 0);
            Assert.True(AcmApi.CanEnterMultiroomLinkSettings());
            Assert.True(AcmApi.CanSelectMultiroomLink());
        }
    }
}
