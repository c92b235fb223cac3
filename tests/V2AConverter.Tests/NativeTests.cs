using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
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

        static int Convert(string input, string folder, string ext, double begin = 0, double end = 0, int[] streams = null,
            int channels = 0, int sampleRate = 0, long bitRate = 0, List<int> progress = null)
        {
            var dll = CGTV2AConverterDLL_X64.GetInstance();
            var onProgress = new CGTV2AConverterDLL_X64.CallbackDelegateOnProgress((p, pos, total) => progress?.Add(p));
            IntPtr instance = dll.NewV2AConverterInstance();
            dll.SetInputFile(instance, input, input.Length);
            dll.SetOutputPath(instance, folder, folder.Length);
            dll.SetOutputFileNameWithoutExt(instance, "out", 3);
            dll.SetOutputAudioFileExt(instance, ext, ext.Length);
            dll.SetCallbackOnProgress(instance, onProgress);
            dll.SetBeginTime(instance, begin);
            dll.SetEndTime(instance, end);
            dll.SetAudioParameterCodec(instance, "", 0);
            dll.SetAudioParameterChannleCount(instance, channels);
            dll.SetAudioParameterSampleRate(instance, sampleRate);
            dll.SetAudioParameterBitRate(instance, bitRate);
            streams = streams ?? new int[0];
            dll.SetUserSelectedStream(instance, streams, streams.Length);
            int result = dll.StartConvert(instance);
            dll.FreeV2AConverterInstance(instance);
            GC.KeepAlive(onProgress);
            return result;
        }

        [Fact]
        public void ConvertsAWholeFileWithProgressToTheEnd()
        {
            string folder = Media.NewFolder();
            var progress = new List<int>();
            Assert.Equal(0, Convert(Media.Path("one.mp4"), folder, "mp3", channels: 1, sampleRate: 22050, bitRate: 64000, progress: progress));
            Assert.Equal(new[] { "out.mp3" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));
            Assert.Equal("mp3,22050,1", Media.ProbeAudio(Path.Combine(folder, "out.mp3")));
            Assert.Equal(100, progress[progress.Count - 1]);
        }

        [Fact]
        public void ConvertsARangeIntoANameThatCarriesIt()
        {
            string folder = Media.NewFolder();
            Assert.Equal(0, Convert(Media.Path("one.mp4"), folder, "wav", 1.0, 2.5));
            string output = Path.Combine(folder, "out-" + CGTCommon3.GetFormatTimeForFileNameWithMS(1.0) + "-" + CGTCommon3.GetFormatTimeForFileNameWithMS(2.5) + ".wav");
            Assert.True(File.Exists(output));
            Assert.InRange(CGTVideoInfoDLL_X64.GetVideoFileDuration(output), 1.45, 1.55);
        }

        [Fact]
        public void ConvertsEachAudioStreamOrOnlyTheSelectedOnes()
        {
            string folder = Media.NewFolder();
            Assert.Equal(0, Convert(Media.Path("two.mkv"), folder, "flac"));
            Assert.True(File.Exists(Path.Combine(folder, "out-1.flac")));
            Assert.True(File.Exists(Path.Combine(folder, "out-2.flac")));

            folder = Media.NewFolder();
            Assert.Equal(0, Convert(Media.Path("two.mkv"), folder, "flac", streams: new[] { 1 }));
            Assert.Equal(new[] { "out.flac" }, Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName));
        }

        [Fact]
        public void EveryOutputFormatReadsBackAsAudio()
        {
            var expected = new Dictionary<string, string>
            {
                { "mp3", "mp3" }, { "wav", "pcm_s16le" }, { "aac", "aac" }, { "wma", "wmav2" }, { "flac", "flac" },
                { "ogg", "vorbis" }, { "ra", "ra_144,8000,1" }, { "amr", "amr_nb,8000,1" }, { "mp2", "mp2" }
            };
            string folder = Media.NewFolder();
            foreach (var format in expected)
            {
                Assert.Equal(0, Convert(Media.Path("one.mp4"), folder, format.Key, 0, 2));
                string output = Directory.GetFiles(folder, "*." + format.Key)[0];
                Assert.StartsWith(format.Value, Media.ProbeAudio(output));
            }
        }

        [Fact]
        public async System.Threading.Tasks.Task StopEndsTheConversionWithTheStoppedResult()
        {
            var dll = CGTV2AConverterDLL_X64.GetInstance();
            string input = Media.Path("long.mkv"), folder = Media.NewFolder();
            IntPtr instance = dll.NewV2AConverterInstance();
            dll.SetInputFile(instance, input, input.Length);
            dll.SetOutputPath(instance, folder, folder.Length);
            dll.SetOutputFileNameWithoutExt(instance, "out", 3);
            dll.SetOutputAudioFileExt(instance, "wav", 3);
            dll.SetUserSelectedStream(instance, new int[0], 0);
            var worker = System.Threading.Tasks.Task.Run(() => dll.StartConvert(instance));
            Thread.Sleep(300);

            Assert.Equal(0, dll.StopConvert(instance));
            dll.FreeV2AConverterInstance(instance);
            Assert.Equal(-999999, await worker);

            // FormMain stops and frees again after StartConvert returns, and may stop IntPtr.Zero.
            dll.StopConvert(instance);
            dll.FreeV2AConverterInstance(instance);
            Assert.NotEqual(0, dll.StopConvert(IntPtr.Zero));
            dll.FreeV2AConverterInstance(IntPtr.Zero);
        }

        [Fact]
        public void MachineCodeIsStable()
        {
            string code = CGTCommon3.GetMachineCode2();
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", code);
            Assert.Equal(code, CGTCommon3.GetMachineCode2());
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);

        [Fact]
        public void ShellForWebTellsWhatItOpens()
        {
            string log = Media.Path(Guid.NewGuid().ToString("N"));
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
            IntPtr window = new IntPtr(0x1234);
            var keys = CGTHotKey.KeyModifiers.Ctrl | CGTHotKey.KeyModifiers.Shift;
            Assert.True(CGTHotKey.RegHotKey(window, 1, keys, Keys.F9));
            Assert.False(CGTHotKey.RegHotKey(new IntPtr(0x5678), 2, keys, Keys.F9));
            Assert.True(CGTHotKey.UnRegHotKey(window, 1));
            Assert.False(CGTHotKey.UnRegHotKey(window, 1));
            Assert.True(CGTHotKey.RegHotKey(window, 1, keys, Keys.F9));
            Assert.True(CGTHotKey.UnRegHotKey(window, 1));
        }
    }
}
