/*
 * Declares functions of a native library that inspect a media file by its path, with no instance
 * handle, and exposes them directly as public static methods.
 */
using System.Runtime.InteropServices;

namespace RendaVik
{
    /// <summary>
    /// The native video-info library. Strings go as UTF-16 with the length the caller passes;
    /// 0 means success for the int results.
    /// </summary>
    public class CGTVideoInfoDLL_X64
    {
        private const string DLL_NAME = "GTVideoInfo_x64.dll";

        /// <summary>
        /// By default a bool result is marshalled as a 4-byte Win32 BOOL, so any nonzero value from
        /// the native side reads as true.
        /// </summary>
        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsVideoFile(string strFile, int iLength);

        /// <summary>
        /// Unlike the other calls this one takes no length; each ref int is passed as a pointer
        /// that the native side writes a count through.
        /// </summary>
        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetStreamCount(string strFile, ref int iStreamCount, ref int iAudioStreamCount, ref int iVideoStreamCount);

        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool IsSupportDecodeAudioStreamInMultimediaFile(string strFile, int iLength);

        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern double GetVideoFileDuration(string strFile);

        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int GetVideoSize(string strFile, int iLength, ref int iWidth, ref int iHeight);
    }
}
