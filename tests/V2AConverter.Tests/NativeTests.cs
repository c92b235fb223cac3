/*
 * Runs the native helpers against the sample media files that Media generates, and also covers the
 * machine code, opening a web address and hot-key registration. xUnit makes a new instance for
 * each test, so the constructor's Media.Install call ensures the files exist first.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RendaVik;
using Xunit;

namespace V2AConverter.Tests
{
    public class NativeTests
    {
        public NativeTests()
        {
            Media.Install();
        }

        [Fact]
        public void ProbeAnswersForMediaAndRefusesTheRest()
        {
            string two = Media.Path("two.mkv"), silent = Media.Path("silent.mp4"), missing = Media.Path("missing.mp4");
            int all = 0, audio = 0, video = 0, width = 0, height = 0;

            // two.mkv holds one video and two audio streams, is 160x120 and lasts four seconds.
            // The probes return 0 on success and fill the ref values.
            Assert.True(CGTVideoInfoDLL_X64.IsVideoFile(two, two.Length));
            Assert.Equal(0, CGTVideoInfoDLL_X64.GetStreamCount(two, ref all, ref audio, ref video));
            Assert.Equal((3, 2, 1), (all, audio, video));
            Assert.Equal(0, CGTVideoInfoDLL_X64.GetVideoSize(two, two.Length, ref width, ref height));
            Assert.Equal((160, 120), (width, height));
            Assert.InRange(CGTVideoInfoDLL_X64.GetVideoFileDuration(two), 3.9, 4.1);
            Assert.True(CGTVideoInfoDLL_X64.IsSupportDecodeAudioStreamInMultimediaFile(two, two.Length));

            Assert.Equal(0, CGTVideoInfoDLL_X64.GetStreamCount(silent, ref all, ref audio, ref video));
            Assert.Equal(0, audio);
            Assert.False(CGTVideoInfoDLL_X64.IsSupportDecodeAudioStreamInMultimediaFile(silent, silent.Length));

            // A text file with a media name must fail just as a missing file does: false, a
            // nonzero code and a zero duration.
            string text = Media.Path("text.mp4");
            File.WriteAllText(text, "not media");
            foreach (string file in new[] { missing, text })
            {
                Assert.False(CGTVideoInfoDLL_X64.IsVideoFile(file, file.Length));
                Assert.NotEqual(0, CGTVideoInfoDLL_X64.GetStreamCount(file, ref all, ref audio, ref video));
                Assert.NotEqual(0, CGTVideoInfoDLL_X64.GetVideoSize(file, file.Length, ref width, ref height));
                Assert.Equal(0.0, CGTVideoInfoDLL_X64.GetVideoFileDuration(file));
            }
        }

        [Fact]
        public void MachineCodeIsStable()
        {
            string code = CGTCommon3.GetMachineCode2();
            // The code is four dash-joined groups of four uppercase hex digits, and it must repeat
            // on a second call.
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", code);
            Assert.Equal(code, CGTCommon3.GetMachineCode2());
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);

        [Fact]
        public void ShellForWebTellsWhatItOpens()
        {
            string log = Media.Path(Guid.NewGuid().ToString("N"));
            // Descriptor 2 is saved, pointed at the log file during the call, and restored before
            // the file closes. Anything written to standard error in between is therefore captured
            // in the log.
            int saved = dup(2);
            using (var file = File.Create(log))
            {
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                Assert.Equal(0, CGTCommon3.ShellForWeb("https://www.vendor-site.example/"));
                dup2(saved, 2);
            }
            Assert.Contains("open https://www.vendor-site.example/", File.ReadAllText(log));
        }

        [Fact]
        public void HotKeyCombinationIsTakenOnce()
        {
            // The window handles are arbitrary values. The combination is refused for a second
            // window, a second unregister fails, and the combination can be taken again once
            // released.
            IntPtr window = new IntPtr(0x1234);
            var keys = CGTHotKey.KeyModifiers.Ctrl | CGTHotKey.KeyModifiers.Shift;
            Assert.True(CGTHotKey.RegHotKey(window, 1, keys, Keys.F9));
            Assert.False(CGTHotKey.RegHotKey(new IntPtr(0x5678), 2, keys, Keys.F9));
            Assert.Equal(1409u, CGTHotKey.GetLastError());
            Assert.True(CGTHotKey.UnRegHotKey(window, 1));
            Assert.False(CGTHotKey.UnRegHotKey(window, 1));
            Assert.True(CGTHotKey.RegHotKey(window, 1, keys, Keys.F9));
            Assert.True(CGTHotKey.UnRegHotKey(window, 1));
        }
    }
}
