/*
 * Tests the library helpers that need no media files: time, size and name formatting, path
 * splitting, INI reading and writing, licence refusal, the numeric edit box, and per-flavor
 * strings. Most tests call static helpers directly. The edit-box test runs through Ui.Run because
 * the control must live on the shared Windows Forms thread. The flavor tests use a small app
 * subclass to choose which string set is read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using RendaVik;
using Xunit;

namespace V2AConverter.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void TimeFormatsFollowTheirRules()
        {
            // 3725.4567 s is 3600 + 120 + 5.4567, so the result is one hour, two minutes and five
            // seconds, with the fraction rounded to 457 ms.
            Assert.Equal("01:02:05.457", CGTCommon3.GetFormatTimeWithMS(3725.4567));
            Assert.Equal("01_02_05_457", CGTCommon3.GetFormatTimeForFileNameWithMS(3725.4567));
            // Rounding can carry. 59.999667 s rounds to 60.000 and must show as a full minute, and
            // 12.9999 s must show as 13 seconds in the file-name form.
            Assert.Equal("00:01:00.000", CGTCommon3.GetFormatTimeWithMS(59.999667));
            Assert.Equal("00_00_13_000", CGTCommon3.GetFormatTimeForFileNameWithMS(12.9999));
            // 90000 s is 25 hours, yet the expected text is 01:00:00, so whole days are dropped.
            // 90061 s splits into 1 day, 1 hour and 61 s.
            Assert.Equal("01:00:00", CGTCommon3.GetFormatTime(90000));
            Assert.Equal(1, CGTCommon3.GetHoursInTotalSeconds(90061));
            Assert.Equal(1UL, CGTCommon3.GetDaysInTotalSeconds(90000));
            DateTime local = new DateTime(2024, 5, 6, 7, 8, 9);
            Assert.Equal(local, CGTCommon3.ConvertUnixTimeStamp2DateTime(CGTCommon3.ConvertDateTime2UnixTimeStamp(local)));
            Assert.Equal(1000, CGTCommon3.ConvertDatetimeToTimestampMS(new DateTime(1970, 1, 1, 0, 0, 1)));
        }

        [Fact]
        public void FileNamesSplitOnEitherSeparator()
        {
            // Both '/' and '\' count as separators, and the folder part keeps its trailing
            // separator. A bare name has an empty folder part.
            Assert.Equal("/home/user/", CGTCommon3.GetPathInFullFilename("/home/user/clip.mp4"));
            Assert.Equal("clip.mp4", CGTCommon3.GetFilenameInFullFilename("/home/user/clip.mp4"));
            Assert.Equal("C:\\videos\\", CGTCommon3.GetPathInFullFilename("C:\\videos\\clip.mp4"));
            Assert.Equal("videos", CGTCommon3.GetLastFolderInFullPath("/home/videos"));
            Assert.Equal("", CGTCommon3.GetPathInFullFilename("clip.mp4"));
            Assert.Equal("mp4", CGTCommon3.GetFileExtInFullFilename("/a/clip.mp4"));
            // Only a dot in the last segment starts an extension, so the dot in the folder 'v1.2'
            // gives 'clip' no extension.
            Assert.Equal("", CGTCommon3.GetFileExtInFullFilename("/home/ann/v1.2/clip"));
            // '_new' goes before the extension and the folder is kept.
            Assert.Equal("/a/report_new.txt", CGTCommon3.GetDuplicateFullFilename("/a/report.txt"));
        }

        [Fact]
        public void ANameWithoutADotIsItsOwnNameWithoutExtension()
        {
            // Only the last dot splits off the extension. A name with no dot stays whole, and its
            // duplicate just appends '_new'.
            Assert.Equal("clip.part", CGTCommon3.GetFilenameWithoutExtInFilename("clip.part.mp4"));
            Assert.Equal("clip", CGTCommon3.GetFilenameWithoutExtInFilename("clip"));
            Assert.Equal("Makefile_new", CGTCommon3.GetDuplicateFilename("Makefile"));
        }

        [Fact]
        public void NamesAndPhoneNumbersFollowTheirRules()
        {
            // Six characters stay unchanged. Longer names keep the first three and last four
            // characters with stars between: one star for seven characters and three for eleven.
            Assert.Equal("abcdef", CGTCommon3.UsernameRemovePrivacy("abcdef"));
            Assert.Equal("abc*defg", CGTCommon3.UsernameRemovePrivacy("abcdefg"));
            Assert.Equal("abc***hijk", CGTCommon3.UsernameRemovePrivacy("abcdefghijk"));
            Assert.True(CGTCommon3.IsMobilePhoneNumber("13800000000"));
            Assert.False(CGTCommon3.IsMobilePhoneNumber("23800000000"));
            // 1610612736 bytes is 1.5 × 1024³. The comma is replaced so the check also holds where
            // the culture writes a decimal comma.
            Assert.Equal("1.50GB", CGTCommon3.GetGBFromBytes(1610612736).Replace(",", "."));
        }

        [Fact]
        public void IniFileReadsDefaultsAndKeepsOtherEntries()
        {
            // A random folder with 'sub' beneath it ensures that neither the file nor its folders
            // exist before the first write.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "sub", "test.ini");
            CGTIniFile ini = new CGTIniFile(file);
            Assert.Equal("none", ini.ReadString("common", "name", "none"));
            Assert.Equal(7, ini.ReadInt("common", "count", 7));

            ini.WriteString("common", "name", "first");
            ini.WriteInt("common", "count", 3);
            ini.WriteString("other", "name", "second");
            // Sections and keys match without regard to case, so this write replaces the
            // common/name entry instead of adding one.
            ini.WriteString("COMMON", "Name", "changed");

            Assert.Equal("changed", ini.ReadString("common", "name", ""));
            Assert.Equal(3, ini.ReadInt("Common", "COUNT", 0));
            Assert.Equal("second", ini.ReadString("other", "name", ""));
            Assert.Equal("none", ini.ReadString("other", "count", "none"));
            // The section header keeps its first spelling, but the key takes the spelling of the
            // latest write. Entries stay in insertion order.
            Assert.Equal(new[] { "[common]", "Name=changed", "count=3", "[other]", "name=second" }, File.ReadAllLines(file));
        }

        [Fact]
        public void LicenceChecksRefuseEverythingNotSignedByTheVendor()
        {
            string payload = Convert.ToBase64String(Encoding.UTF8.GetBytes("Alice|2"));
            string forged = payload + "." + Convert.ToBase64String(new byte[256]);
            int edition;
            // Each input must be refused by the registration check and must decode to an empty
            // string in both decoders. The inputs are: empty text, text with no dot, three parts,
            // parts that are not Base64, a Base64 payload followed by 256 zero bytes in place of a
            // signature, and that same code with its first character cut off.
            foreach (string code in new[] { "", "not a code", "a.b.c", "%%%.%%%", forged, forged.Substring(1) })
            {
                Assert.False(CGTRegister.Is_Register("Alice", code, out edition));
                Assert.Equal("", CGTRSAParseCommunication.Decode(code));
                Assert.Equal("", CGTRSATick.Decode(code));
            }
        }

        [Fact]
        public void NumberBoxKeepsANumberTheCultureParses()
        {
            Ui.Run(() =>
            {
                var box = new TNumEditBox { AllowNegative = false, DecimalLength = 3 };
                string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                box.Text = "12" + separator + "5";
                Assert.Equal(12.5m, box.Value);
                // Each rejected text leaves Value at its last accepted number. Four decimals
                // exceed DecimalLength 3, 'abc' is not a number, and '-4' is negative while
                // AllowNegative is false.
                box.Text = "12" + separator + "5678";
                Assert.Equal(12.5m, box.Value);
                box.Text = "abc";
                Assert.Equal(12.5m, box.Value);
                box.Text = "-4";
                Assert.Equal(12.5m, box.Value);
                // A lone separator is kept as an unfinished entry, so appending '5' gives 0.5.
                // Empty text becomes '0', which still converts in the current culture.
                box.Text = separator;
                box.Text += "5";
                Assert.Equal(0.5m, box.Value);
                box.Text = "";
                Assert.Equal("0", box.Text);
                Assert.Equal(0.0, Convert.ToDouble(box.Text));

                var signed = new TNumEditBox { AllowNegative = true, DecimalLength = 0 };
                // A lone minus is likewise kept, so appending '4' gives -4. With DecimalLength 0,
                // text with a decimal separator is refused.
                signed.Text = "-";
                signed.Text += "4";
                Assert.Equal(-4m, signed.Value);
                signed.Text = "4" + separator + "5";
                Assert.Equal(-4m, signed.Value);
            });
        }

        /// <summary>
        /// Release mode, no debug, and empty order and renew addresses. Flavor defaults to 0.
        /// </summary>
        class FlavorApp : CGTAppCommonParent
        {
            public int Flavor;
            public override bool IsDebugModel() => false;
            public override string GetAppDataPathName() => "V2AConverter";
            public override int GetProjectRunMode() => CGTCommon3.GT_PROJECT_RUN_MODE_RELEASE;
            public override int GetProjectFlavor() => Flavor;
            public override string GetOrderBaseUrl() => "";
            public override string GetRenewBaseUrl() => "";
        }

        [Fact]
        public void EachFlavorReadsItsOwnStrings()
        {
            Assert.Equal("https://www.vendor-site.example/", new FlavorApp { Flavor = CGTCommon3.GT_PROJECT_FLAVOR_ZGZ }.GetLocalLanuageStringParent("URL_HomePage"));
            Assert.Equal("https://www.vendor-site.example/jfy/", new FlavorApp { Flavor = CGTCommon3.GT_PROJECT_FLAVOR_JFY }.GetLocalLanuageStringParent("URL_HomePage"));
            Assert.Equal("", new FlavorApp().GetLocalLanuageStringParent("No_Such_Key"));
        }

        [Fact]
        public void NoOrderUrlGivesNoBuyUrl()
        {
            // With an empty order base address, the buy address comes back empty.
            Assert.Equal("", new FlavorApp().GetBuyNowFullUrl());
        }
    }
}
