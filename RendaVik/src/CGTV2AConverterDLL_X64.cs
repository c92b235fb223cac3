/*
 * Binds the exported functions of a native converter library through P/Invoke and republishes each
 * as an instance method that forwards its arguments unchanged and returns the native result. Every
 * conversion's state lives behind the IntPtr handle from NewV2AConverterInstance. The caller
 * passes that handle to each setter, to StartConvert and StopConvert, and finally to
 * FreeV2AConverterInstance. The wrappers add no checks, so any rule on call order or result codes
 * belongs to the native library.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVik
{
    /// <summary>
    /// The native video-to-audio converter. One instance converts one file; StartConvert blocks
    /// until it is done and returns 0, or -999999 after StopConvert.
    /// </summary>
    public class CGTV2AConverterDLL_X64
    {
        /// <summary>
        /// The library is located only when one of its functions is first called, so a missing or
        /// mismatched DLL shows up as an exception from that call, not when the class loads.
        /// </summary>
        private const string DLL_NAME = "GTV2AConverter_x64.dll";

        /// <summary>
        /// Cdecl here matches the imports. The native side gets a thunk that works only while the
        /// delegate object lives, and the garbage collector does not see the native copy, so a
        /// caller must keep its own reference to each callback for as long as the converter may
        /// call it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallbackDelegateOnProgress(int progress, long pos, long total);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallbackDelegateOnComplete(int result);

        /// <summary>
        /// Created eagerly and holding no fields, this instance carries no converter state; it only
        /// gives access to the wrappers.
        /// </summary>
        private static CGTV2AConverterDLL_X64 _instance = new CGTV2AConverterDLL_X64();

        public static CGTV2AConverterDLL_X64 GetInstance()
        {
            return _instance;
        }

        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr DLL_NewV2AConverterInstance();
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern void DLL_FreeV2AConverterInstance(IntPtr instance);
        /// <summary>
        /// CharSet.Unicode passes the string as a null-terminated UTF-16 copy. iLength goes across
        /// as given and is not derived from the string, so the caller has to pass a count that
        /// agrees with it.
        /// </summary>
        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetInputFile(IntPtr instance, string strFile, int iLength);
        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetOutputPath(IntPtr instance, string strPath, int iLength);
        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetOutputFileNameWithoutExt(IntPtr instance, string strName, int iLength);
        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetOutputAudioFileExt(IntPtr instance, string strExt, int iLength);
        [DllImport(DLL_NAME, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetAudioParameterCodec(IntPtr instance, string strCodec, int iLength);
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetCallbackOnProgress(IntPtr instance, CallbackDelegateOnProgress callback);
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetCallbackOnComplete(IntPtr instance, CallbackDelegateOnComplete callback);
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetBeginTime(IntPtr instance, double doubleTime);
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetEndTime(IntPtr instance, double doubleTime);
        /// <summary>
        /// No EntryPoint is given, so the method name is the symbol looked up in the DLL; it has to
        /// match the export exactly, spelling included.
        /// </summary>
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetAudioParameterChannleCount(IntPtr instance, int iCount);
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetAudioParameterSampleRate(IntPtr instance, int iSampleRate);
        /// <summary>
        /// Takes one of the CGTSampleFormat values.
        /// </summary>
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetAudioParameterSampleFmt(IntPtr instance, int iSampleFmt);
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetAudioParameterBitRate(IntPtr instance, long i64BitRate);
        /// <summary>
        /// An int[] is pinned and passed as a pointer to its first element only for the length of
        /// the call, so the native side must copy the indexes rather than keep the pointer; iCount
        /// tells it how many there are.
        /// </summary>
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetUserSelectedStream(IntPtr instance, int[] arrayStreamIndex, int iCount);
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_SetOutputStreamCountAudio(IntPtr instance, int iCount);
        /// <summary>
        /// Because StartConvert blocks, it has to run off the UI thread, and StopConvert has to
        /// come from another thread while it runs.
        /// </summary>
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_StartConvert(IntPtr instance);
        [DllImport(DLL_NAME, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_StopConvert(IntPtr instance);

        public IntPtr NewV2AConverterInstance() => DLL_NewV2AConverterInstance();
        public void FreeV2AConverterInstance(IntPtr instance) => DLL_FreeV2AConverterInstance(instance);
        public int SetInputFile(IntPtr instance, string strFile, int iLength) => DLL_SetInputFile(instance, strFile, iLength);
        public int SetOutputPath(IntPtr instance, string strPath, int iLength) => DLL_SetOutputPath(instance, strPath, iLength);
        public int SetOutputFileNameWithoutExt(IntPtr instance, string strName, int iLength) => DLL_SetOutputFileNameWithoutExt(instance, strName, iLength);
        public int SetOutputAudioFileExt(IntPtr instance, string strExt, int iLength) => DLL_SetOutputAudioFileExt(instance, strExt, iLength);
        public int SetAudioParameterCodec(IntPtr instance, string strCodec, int iLength) => DLL_SetAudioParameterCodec(instance, strCodec, iLength);
        public int SetCallbackOnProgress(IntPtr instance, CallbackDelegateOnProgress callback) => DLL_SetCallbackOnProgress(instance, callback);
        public int SetCallbackOnComplete(IntPtr instance, CallbackDelegateOnComplete callback) => DLL_SetCallbackOnComplete(instance, callback);
        public int SetBeginTime(IntPtr instance, double doubleTime) => DLL_SetBeginTime(instance, doubleTime);
        public int SetEndTime(IntPtr instance, double doubleTime) => DLL_SetEndTime(instance, doubleTime);
        public int SetAudioParameterChannleCount(IntPtr instance, int iCount) => DLL_SetAudioParameterChannleCount(instance, iCount);
        public int SetAudioParameterSampleRate(IntPtr instance, int iSampleRate) => DLL_SetAudioParameterSampleRate(instance, iSampleRate);
        public int SetAudioParameterSampleFmt(IntPtr instance, int iSampleFmt) => DLL_SetAudioParameterSampleFmt(instance, iSampleFmt);
        public int SetAudioParameterBitRate(IntPtr instance, long i64BitRate) => DLL_SetAudioParameterBitRate(instance, i64BitRate);
        public int SetUserSelectedStream(IntPtr instance, int[] arrayStreamIndex, int iCount) => DLL_SetUserSelectedStream(instance, arrayStreamIndex, iCount);
        public int SetOutputStreamCountAudio(IntPtr instance, int iCount) => DLL_SetOutputStreamCountAudio(instance, iCount);
        public int StartConvert(IntPtr instance) => DLL_StartConvert(instance);
        public int StopConvert(IntPtr instance) => DLL_StopConvert(instance);
    }
}
