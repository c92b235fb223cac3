using System;
using System.IO;
using RendaVik;
using Xunit;

namespace V2AConverter.Tests
{
    public class NativeTests
    {
        [Fact]
        public void ProbeAnswersForAVideo()
        {
            string file = "/tmp/media/one.mp4";
            Assert.True(CGTVideoInfoDLL_X64.IsVideoFile(file, file.Length));
        }
    }
}
