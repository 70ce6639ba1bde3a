/*
 * Checks ServiceElementData language lists after standin_coreapp_tune sets comma-separated
 * subtitle and audio language codes.
 */
using System.Runtime.InteropServices;
using Xunit;
using Sed = Tizen.TV.Service.ServiceElementData.ServiceElementData;

namespace Tizen.TV.Tests.ElementData
{
    [Collection("StandIn")]
    public class ServiceElementDataTests
    {
        [DllImport("libtvstandin.so")]
        private static extern void standin_coreapp_tune(string subtitles, string audio);

        /// <summary>
        /// Packs a three-letter code into an int, one character per byte: "fra" is 0x66 &lt;&lt; 16
        /// | 0x72 &lt;&lt; 8 | 0x61 = 0x667261.
        /// </summary>
        private static int Code(string lang) => lang[0] << 16 | lang[1] << 8 | lang[2];

        [Fact]
        public void SubtitleLanguages()
        {
            standin_coreapp_tune("eng,fra,deu", "kor");
            Assert.Equal(3, Sed.GetSizeOfSubtitleLanguageList());
            Assert.Equal(Code("fra"), Sed.GetSubtitleLanguageCode(1));
            // Index 3 is past the three subtitle entries, so -1 comes back.
            Assert.Equal(-1, Sed.GetSubtitleLanguageCode(3));
        }

        [Fact]
        public void AudioLanguages()
        {
            // An empty subtitle string is allowed; only the audio list is checked.
            standin_coreapp_tune("", "spa,ita");
            Assert.Equal(2, Sed.GetSizeOfAudioLanguageList());
            Assert.Equal(Code("ita"), Sed.GetAudioLanguageCode(1));
        }
    }
}
