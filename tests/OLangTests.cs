/*
 * Round-trips one value through an INI file: it is written with the profile API and read back by
 * oReadStringFromIni, and a key that was never written reads as an empty string.
 */
using System.IO;
using Veltetec.oComponent2;
using Xunit;

namespace Tests
{
    public class OLangTests
    {
        [Fact]
        public void ReadsBackWhatWasWrittenAndDefaultsToEmpty()
        {
            string ini = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            oLang.WritePrivateProfileString("Micro Cam", "Language", "0x0409.ini", ini);
            Assert.Equal("0x0409.ini", oLang.oReadStringFromIni("Micro Cam", "Language", ini));
            Assert.Equal("", oLang.oReadStringFromIni("Micro Cam", "Missing", ini));
            File.Delete(ini);
        }
    }
}
