/*
 * Static helper methods for a Windows Forms program: converting and formatting Unix timestamps and
 * durations, splitting paths and file names, working with files and folders, DPI scaling, reading
 * a machine code from a native library, and launching programs or URLs through the shell. Every
 * method is static and most stand alone, but some build on each other. The duration formatters
 * split a second count through the hour, minute and second helpers, and the duplicate-name helpers
 * combine the path, name and extension splitters. The only shared state is a last error code and
 * message in static fields that any caller may set and read, without locking. The folder-path
 * getters always end with a backslash, so a file name can be appended directly.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Timers;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;


using System.Security.Cryptography;

namespace RendaVik
{
    public class CGTCommon3
    {
        /// <summary>
        /// Levels returned by GetDPIScaleLevel are numbered 1 to 3 rather than being the scale
        /// ratio itself. GetDPIScaleLevel also uses LEVEL1X as the multiplier 1 in its thresholds.
        /// </summary>
        public const int GT_DPI_SCALE_LEVEL1X = 1;
        public const int GT_DPI_SCALE_LEVEL1DOT5X = 2;
        public const int GT_DPI_SCALE_LEVEL2X = 3;

        public const int GT_LANGUAGE_GB = 1;
        public const int GT_LANGUAGE_EN = 2;
        public const int GT_LANGUAGE_JP = 3;


        public const int GT_PROJECT_RUN_MODE_DEBUG = 1;
        public const int GT_PROJECT_RUN_MODE_RELEASE = 2;

        public const int GT_PROJECT_FLAVOR_JFY = 1;
        public const int GT_PROJECT_FLAVOR_ZGZ = 2;


        //lasterror
        static int _iGTLastErrorCode = 0;
        /// <summary>
        /// Together with the code field above, this holds the last error stored through the setters
        /// below. Both fields are static, so one value is shared by the whole process, and code and
        /// message are set by separate calls that nothing keeps in step.
        /// </summary>
        static string _strGTLastErrorMessage = "";

        /// <summary>
        /// Values match the Win32 show-window codes passed to WinExec and ShellExecute; aliases
        /// share a value, as SW_NORMAL and SW_SHOWNORMAL both do with 1.
        /// </summary>
        public enum ShowCommands
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }

        [DllImport("kernel32.dll")]
        public extern static int WinExec(string strExeName, int iOpenType);

        /// <summary>
        /// Fills the caller's buffer with UTF-16 text and returns 0 on success; the wrappers read
        /// the buffer only on that 0. A 32-bit library cannot load into a 64-bit process, so
        /// GetMachineCode2 picks this import or the x64 one by process bitness.
        /// </summary>
        [DllImport("GTMachineCode.dll", EntryPoint = "GetMachineCodeNSIS", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_GetMachineCode(StringBuilder strMachineCode, int iBufferSize);

        [DllImport("GTMachineCode_x64.dll", EntryPoint = "GetMachineCodeNSIS", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int DLL_GetMachineCode_X64(StringBuilder strMachineCode, int iBufferSize);

        [DllImport("shell32.dll")]
        static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);

        /// <summary>
        /// The start is the epoch expressed as local time, so a local DateTime yields seconds since
        /// the epoch with the fraction kept. The subtraction ignores Kind, so a UTC value comes out
        /// shifted by the local offset.
        /// </summary>
        public static double ConvertDateTime2UnixTimeStamp(DateTime time)
        {
            var start = TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1), TimeZoneInfo.Local);
            return (time - start).TotalSeconds;
        }

        /// <summary>
        /// 把Unix时间 转化成C#的时间
        /// </summary>
        /// <param name="d">double 型数字</param>
        /// <returns>DateTime</returns>
        public static DateTime ConvertUnixTimeStamp2DateTime(double d)
        {
            // This reverses ConvertDateTime2UnixTimeStamp by adding the seconds to the local-time
            // epoch, so the result is local clock time; 0 gives the epoch as local time.
            return TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1), TimeZoneInfo.Local).AddSeconds(d);
        }

        /// <summary>
        /// 删除本地文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static int DeleteLocalFile(string strFileName)
        {
            // File.Delete does not throw for a missing file, so 0 comes back in that case too;
            // other failures throw to the caller.
            File.Delete(strFileName);

            return 0;
        }

        /// <summary>
        /// Deletes depth first: files, then each subfolder together with its contents, then the
        /// folder itself if asked. A missing folder does nothing and still returns 0.
        /// </summary>
        public static int DeleteAllFilesInFolder(string strFolder, bool bDeleteSelfFolder)
        {
            if (Directory.Exists(strFolder))
            {
                foreach (string d in Directory.GetFiles(strFolder))
                {
                    // A file that cannot be deleted is skipped, and the loop goes on with the
                    // rest.
                    try
                    {
                        File.Delete(d);
                    }
                    catch (Exception)
                    {

                    }
                }

                // Subfolders are always removed themselves (true), whatever bDeleteSelfFolder says
                // for the top folder.
                foreach (string d in Directory.GetDirectories(strFolder))
                {
                    DeleteAllFilesInFolder(d, true);
                }

                if (bDeleteSelfFolder)
                {
                    // Without the recursive flag Directory.Delete needs an empty folder, so this
                    // succeeds only when every file and subfolder above was removed; otherwise its
                    // IOException reaches the caller.
                    Directory.Delete(strFolder);
                }

            }

            return 0;
        }


        /// <summary>
        /// @Description:获取软件的可执行文件全路径
        /// @Taxonomy: C#／Windows
        /// </summary> 
        public static string GetAppExeFullFileName()
        {
            return System.Windows.Forms.Application.ExecutablePath;//获取可执行文件的全路径。

        }

        /// <summary>
        /// @Description:获取软件的执行路径
        /// @Taxonomy: C#／Windows
        /// </summary> 
        public static string GetAppExePath()
        {
            string s = System.Windows.Forms.Application.StartupPath;//获取程序的基目录。

            if (s[s.Length - 1] != '\\')
            {
                s += "\\";
            }

            return s;

        }

        /// <summary>
        /// Cached files share the system temp folder, so the result has the same trailing
        /// backslash.
        /// </summary>
        public static string GetCacheFolder()
        {
            return GetSysTempPath();
        }

        /// <summary>
        /// Integer division drops the rest, e.g. 90061 seconds gives 1 day.
        /// </summary>
        public static ulong GetDaysInTotalSeconds(ulong total_seconds)
        {
            return total_seconds / 60 / 60 / 24;
        }


        /// <summary>
        /// 获取系统显示的dpi级别（以96dpi为基准）
        /// 1:小于144dpi
        /// 2:144dpi--192dpi
        /// 3:192dpi及以上
        /// </summary>
        /// <param name="contorl"></param>
        /// <returns></returns>
        public static int GetDPIScaleLevel(Control contorl)
        {
            int iDPI = GetDPI(contorl);

            // The first two branches both give level 1, so any DPI below 144 (96 + 96/2 with
            // LEVEL1X as 1) is 1x, 144 up to 191 is 1.5x and 192 or more is 2x. For example, 120
            // gives 1, 144 gives 2 and 192 gives 3.
            if (iDPI <= 96)
            {
                return GT_DPI_SCALE_LEVEL1X;
            }
            else if ((iDPI > 96) && (iDPI < (GT_DPI_SCALE_LEVEL1X * 96 + GT_DPI_SCALE_LEVEL1X * 96 / 2)))
            {
                return GT_DPI_SCALE_LEVEL1X;
            }
            else if ((iDPI >= (GT_DPI_SCALE_LEVEL1X * 96 + GT_DPI_SCALE_LEVEL1X * 96 / 2)) && (iDPI < (2 * 96)))
            {
                return GT_DPI_SCALE_LEVEL1DOT5X;
            }
            else
            {
                return GT_DPI_SCALE_LEVEL2X;
            }
        }

        /// <summary>
        /// Reads the horizontal DPI from a Graphics made for the control, which the using block
        /// disposes; the fraction is truncated by the cast.
        /// </summary>
        private static int GetDPI(Control contorl)
        {
            using (var g = contorl.CreateGraphics())
            {
                return (int)g.DpiX;
            }
        }

        /// <summary>
        /// Relative to 96 DPI, so 144 gives 1.5 and 192 gives 2.0.
        /// </summary>
        public static double GetDPIScaleRatio(Control contorl)
        {
            int iDPI = GetDPI(contorl);
            return iDPI * 1.0 / 96;
        }

        /// <summary>
        /// 格式化
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        /// 
        public static string GetFormatDateTime(DateTime dt)
        {
            // HH is the 24-hour clock, so 3 PM formats as 15.
            return String.Format("{0}", dt.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        #region Convert DateTime in Int format

        /// <summary>
        /// Unix时间戳格式 转换为格式化的时间字符串
        /// </summary>
        /// <param name="time_stamp">The time stamp.</param>
        /// <returns></returns>
        public static string GetFormatDateTime(long time_stamp)
        {
            // The value is taken as seconds since the epoch and shown as local time.
            DateTime dt = CGTCommon3.ConvertIntDateTime(time_stamp);
            return String.Format("{0}", dt.ToString("yyyy-MM-dd HH:mm:ss"));
        }
        #endregion

        /// <summary>
        /// 格式化，比如：12:00:13
        /// </summary>
        /// <param name="ts"></param>
        /// <returns></returns>
        public static string GetFormatTime(TimeSpan ts)
        {
            // Only the Hours component is used, so whole days are dropped: 1 day 2 hours 3 seconds
            // gives "02:00:03".
            return String.Format("{0:d2}:{1:d2}:{2:d2}", ts.Hours, ts.Minutes, ts.Seconds);
        }
        

        public static string GetFormatTime(int seconds)
        {
            // The constructor folds seconds into hours and minutes, so 3725 gives "01:02:05", and
            // 90000 (1 day 1 hour) gives "01:00:00".
            TimeSpan ts = new TimeSpan(0, 0, seconds);
            return GetFormatTime(ts);
        }

        public static string GetFormatTimeWithMS(double doubleSeconds)
        {
            // The whole time is rounded to milliseconds once, then split: 3725.4567 gives
            // "01:02:05.457" and 59.9996 gives "00:01:00.000".
            ulong total_ms = (ulong)Math.Round(doubleSeconds * 1000);
            ulong total_seconds = total_ms / 1000;
            int ms = (int)(total_ms % 1000);


            // Hours wrap at a full day, because GetHoursInTotalSeconds takes the remainder of a
            // day first.
            int iHours = CGTCommon3.GetHoursInTotalSeconds(total_seconds);
            int iMinitues = CGTCommon3.GetMinituesInTotalSeconds(total_seconds);
            int iSeconds = CGTCommon3.GetSecondsInTotalSeconds(total_seconds);
            return String.Format("{0:d2}:{1:d2}:{2:d2}.{3:d3}", iHours, iMinitues, iSeconds, ms);
        }

        public static string GetFormatTimeForFileNameWithMS(double doubleSeconds)
        {
            // This rounds the same way as GetFormatTimeWithMS but uses underscores so the result
            // fits in a file name: 3725.4567 gives "01_02_05_457".
            ulong total_ms = (ulong)Math.Round(doubleSeconds * 1000);
            ulong total_seconds = total_ms / 1000;
            int ms = (int)(total_ms % 1000);


            int iHours = CGTCommon3.GetHoursInTotalSeconds(total_seconds);
            int iMinitues = CGTCommon3.GetMinituesInTotalSeconds(total_seconds);
            int iSeconds = CGTCommon3.GetSecondsInTotalSeconds(total_seconds);
            return String.Format("{0:d2}_{1:d2}_{2:d2}_{3:d3}", iHours, iMinitues, iSeconds, ms);
        }

        public static string GetFormatDateTimeForFileName(DateTime dt)
        {
            // Underscores replace date and time separators so the text can be part of a file name,
            // e.g. "2020_01_02_15_04_05".
            return String.Format("{0}", dt.ToString("yyyy_MM_dd_HH_mm_ss"));
        }


        /// <summary>
        /// 计算所在的小时,为了避免夸天的情况，通过除以一天24小时后取余数
        /// </summary>
        /// <param name="total_seconds"></param>
        /// <returns></returns>
        /// 
        public static int GetHoursInTotalSeconds(ulong total_seconds)
        {
            // Example: 90061 seconds leaves 3661 after the day remainder, and 3661 / 3600 gives 1.
            return (int)((total_seconds % (60 * 60 * 24)) / (60 * 60));
        }



        /// <summary>机器码
        /// </summary>
        /// <returns></returns>
        public static string GetMachineCode2()
        {
            // The matching native library is chosen by process bitness; either way an empty string
            // means the call failed.
            if (Environment.Is64BitProcess == true)
            {
                return GetMachineCode_X64();
            }
            else
            {
                return GetMachineCode_X86();
            }
        }

        public static string GetMachineCode_X86()
        {
            string strMachineCode = "";

            // The buffer holds 1024 UTF-16 characters, and that same size is passed so the library
            // knows the capacity.
            int iDataLen = 1024;
            StringBuilder strBuilder = new StringBuilder(iDataLen);
            if (DLL_GetMachineCode(strBuilder, iDataLen) == 0)
            {
                strMachineCode = strBuilder.ToString();
            }

            return strMachineCode;
        }
        public static string GetMachineCode_X64()
        {
            string strMachineCode = "";

            int iDataLen = 1024;
            StringBuilder strBuilder = new StringBuilder(iDataLen);
            if (DLL_GetMachineCode_X64(strBuilder, iDataLen) == 0)
            {
                strMachineCode = strBuilder.ToString();
            }

            return strMachineCode;
        }
        /// <summary>
        /// 检测电脑名
        /// </summary>
        /// <returns></returns>
        public static string GetMachineName2()
        {
            if (Environment.Is64BitProcess == true)
            {
                return Environment.MachineName;
            }
            else
            {
                return Environment.MachineName;
            }
        }

        /// <summary>
        /// 计算所在的分钟,为了避免夸小时的情况，通过除以一小时3600秒后取余数
        /// </summary>
        /// <param name="total_seconds"></param>
        /// <returns></returns>
        /// 
        public static int GetMinituesInTotalSeconds(ulong total_seconds)
        {
            // Example: 3661 % 3600 is 61, and 61 / 60 gives 1 minute.
            return (int)((total_seconds % (60 * 60)) / 60);
        }
        /// <summary>
        /// 获取用户Mydocment，比如C:\Users\user\Documents\
        /// </summary>
        /// <returns></returns>
        public static string GetMyDocmentPath()
        {
            // Adds a trailing backslash when missing, so a file name can be appended directly.
            string user_map_path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (user_map_path[user_map_path.Length - 1] != '\\')
            {
                user_map_path += "\\";
            }

            return user_map_path;
        }



        public static string GetUserAppDataPath(string strAppDataPathName)
        {
            string user_map_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            if (user_map_path[user_map_path.Length - 1] != '\\')
            {
                user_map_path += "\\";
            }

            // The named subfolder is appended with a trailing backslash, but the folder is not
            // created here.
            user_map_path = user_map_path + strAppDataPathName + "\\";

            return user_map_path;
        }

        public static int GetSecondsInTotalSeconds(ulong total_seconds)
        {
            // Example: 90061 % 60 gives 1.
            return (int)(total_seconds % 60);
        }

        public static string GetSysTempPath()
        {
            //这种方式最简单而且速度最快最简洁最靠谱准确
            string user_temp_path = Path.GetTempPath();

            if (user_temp_path[user_temp_path.Length - 1] != '\\')
            {
                user_temp_path += "\\";
            }

            return user_temp_path;
        }



        /// <summary>
        /// 文件是否存在。
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static bool IsFileExist(string strFileName)
        {
            return File.Exists(strFileName);
        }

        public static bool IsDirecotoryExist(string strPath)
        {
            return Directory.Exists(strPath);
        }


        /// <summary>
        /// 生成随机的GUID
        /// </summary>
        /// <returns></returns>
        public static string MakeNewGUID()
        {
            // The default "D" format gives 36 characters with hyphens.
            System.Guid guid = System.Guid.NewGuid();
            return guid.ToString();
        }


        public static int ShellForWeb(string url)
        {
            // ShellExecute's result is not read, so 0 comes back whether or not the URL opened.
            ShellExecute(IntPtr.Zero, "open", url, "", "", ShowCommands.SW_SHOWNORMAL);
            return 0;
        }

        public static string UrlDecode(string str)
        {
            return HttpUtility.UrlDecode(str);
        }

        public static string UrlEncode(string str)
        {
            return HttpUtility.UrlEncode(str);
        }

        /// <summary>
        /// 运行某个外部程序（以SW_SHOW方式显示）
        /// </summary>
        /// <param name="cmd">运行的命令行(包括路径)，如：c:\\windows\\notepad.exe</param>
        public static int WinExecCMD(string cmd)
        {
            // WinExec's return value is passed on; Win32 reports success with a value greater than
            // 31.
            return WinExec(cmd, (int)ShowCommands.SW_SHOW);
        }

        #region TIMESTAMP 
        /// <summary>
        /// 返回当前时间距1970-1-1的总秒数。
        /// 时间戳 (seconds)
        /// </summary>
        /// <returns></returns>
        public static long GetUnixTimeStamp()
        {
            var time = DateTime.Now;
            time = time.ToUniversalTime();
            // The constant is subtracted from the UTC tick count and the difference divided by
            // 10,000,000 ticks per second, which truncates to whole seconds.
            return (time.Ticks - 621355968000000000) / 10000000;
        }
        #endregion

        //毫秒级
        public static long ConvertDatetimeToTimestampMS(System.DateTime dateTime)
        {
            var start = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // The dateTime's Kind is ignored, so a local time gives a local-based count. Example:
            // 1970-01-01 00:00:01 gives 10,000,000 ticks / 10000 = 1000 ms.
            return (dateTime.Ticks - start.Ticks) / 10000; //除10000调整为13位      
        }

        //毫秒级
        public static System.DateTime ConvertTimestampMS2Datetime(long timestamp)
        {
            var start = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // The reverse of ConvertDatetimeToTimestampMS: 1000 gives 1970-01-01 00:00:01 with
            // Kind Unspecified.
            var lTime = start.Ticks + timestamp * 10000;
            return new System.DateTime(lTime);
        }

        /// <summary>
        /// unix时间戳转换c#时间
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static DateTime ConvertIntDateTime(double d)
        {
            // This does the same computation as ConvertUnixTimeStamp2DateTime: seconds added to
            // the epoch in local time.
            return TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1), TimeZoneInfo.Local).AddSeconds(d);
        }

        public static int CreateLocalFolder(string strFolder)
        {
            // CreateDirectory also creates missing parent folders and does nothing if the folder
            // already exists.
            Directory.CreateDirectory(strFolder);

            return 0;
        }

        public static void SetLastErrorCode(int error_code)
        {
            _iGTLastErrorCode = error_code;
        }

        public static int GetLastErrorCode()
        {
            return _iGTLastErrorCode;
        }

        public static void SetLastErrorMessage(string error_message)
        {
            _strGTLastErrorMessage = error_message;
        }

        public static string GetLastErrorMessage()
        {
            return _strGTLastErrorMessage;
        }

        public static Int64 GetFileSizeInBytes(string strFullFileName)

        {
            FileInfo fileInfo = new FileInfo(strFullFileName);

            // FileInfo.Length throws for a missing file, so callers like IsFileGood check
            // existence first.
            return fileInfo.Length;
        }

        public static bool IsFileGood(string strFullFileName)
        {
            if (IsFileExist(strFullFileName) == false)
            {
                return false;
            }

            // A zero-length file counts as not good, just like a missing one.
            if (GetFileSizeInBytes(strFullFileName) <= 0)
            {
                return false;
            }

            return true;
        }

        public static string GetPathInFullFilename(string full_filename)
        {
            // Backslash and slash both count as separators. With none, the path is "" and
            // GetFilenameInFullFilename returns the whole string.
            int index = full_filename.LastIndexOfAny(new char[] { '\\', '/' });

            // The separator is kept: "C:\d\a.txt" gives "C:\d\".
            return full_filename.Substring(0, index + 1);
        }

        public static string GetFilenameInFullFilename(string full_filename)
        {
            int index = full_filename.LastIndexOfAny(new char[] { '\\', '/' });

            // Example: "C:\d\a.txt" gives "a.txt".
            return full_filename.Substring(index + 1);
        }

        public static string GetLastFolderInFullPath(string full_path)
        {
            // A trailing separator yields "": "C:\a\b\" gives "" while "C:\a\b" gives "b".
            int index = full_path.LastIndexOfAny(new char[] { '\\', '/' });


            return full_path.Substring(index + 1);
        }

        public static Int64 GetHardDiskSpace(string str_HardDiskName)
        {
            Int64 totalSize = 0;
            // A letter such as "C" becomes "C:\" to match DriveInfo.Name exactly; the match is
            // case-sensitive, so "c" finds nothing and 0 comes back.
            str_HardDiskName = str_HardDiskName + ":\\";
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo drive in drives)
            {
                if (drive.Name == str_HardDiskName)
                {
                    // Free space is returned in whole MiB, so 1.5 GiB free gives 1536.
                    totalSize = drive.TotalFreeSpace / (1024 * 1024);
                }
            }
            return totalSize;
        }

        /// <summary>   
        /// 取得一个文件夹大小，递归文件夹内所有文件
        /// </summary> 
        /// <param name="strPath">文件夹路径</param>   
        public static Int64 GetDirectorySizeInBytes(string strPath)
        {
            // A missing folder counts as 0 bytes instead of throwing.
            if (Directory.Exists(strPath) == false)
            {
                return 0;
            }

            Int64 st = 0;
            DirectoryInfo Folder = new DirectoryInfo(strPath);

            foreach (FileInfo file in Folder.GetFiles())
            {
                st += file.Length;
            }

            DirectoryInfo[] subFolders = Folder.GetDirectories();
            if (subFolders.Length > 0)
            {
                for (int i = 0; i < subFolders.Length; i++)
                {
                    // Each subfolder is summed recursively, so all nested files count.
                    st += GetDirectorySizeInBytes(subFolders[i].FullName);
                }
            }

            return st;
        }

        public static string GetGBFromBytes(Int64 lSizeInBytes)
        {
            // Shown in GiB with two decimals in the current culture, e.g. 1610612736 bytes gives
            // "1.50GB".
            double mul = ((lSizeInBytes * 1.0 / 1024) / 1024) / 1024;
            return String.Format("{0}GB", mul.ToString("N2"));
        }

        public static string GetMBFromBytes(Int64 lSizeInBytes)
        {
            // Shown in whole MiB, e.g. 3145728 bytes gives "3MB".
            double mul = ((lSizeInBytes * 1.0 / 1024) / 1024);
            return String.Format("{0}MB", mul.ToString("N0"));
        }

        /// <summary>
        /// 获取文件的扩展名
        /// </summary>
        /// <param name="full_filename"></param>
        /// <returns></returns>
        public static string GetFileExtInFullFilename(string full_filename)
        {
            // Only the file-name part is looked at, so a dot in a folder name is no extension.
            return GetFileExtInFilename(GetFilenameInFullFilename(full_filename));
        }

        public static string GetFilenameWithoutExtInFilename(string filename)
        {
            // A name without a dot is its own name without extension.
            int index = filename.LastIndexOf(".");
            if (index < 0)
            {
                return filename;
            }

            return filename.Substring(0, index);
        }
        public static string GetFileExtInFilename(string filename)
        {
            // A name without a dot has no extension.
            int index = filename.LastIndexOf(".");
            if (index < 0)
            {
                return "";
            }

            return filename.Substring(index + 1);
        }

        /// <summary>
        /// "_new" goes before the last extension: "a.txt" gives "a_new.txt", "a" gives "a_new" and
        /// "a.tar.gz" gives "a.tar_new.gz". Whether that name already exists is not checked.
        /// </summary>
        public static string GetDuplicateFilename(string filename)
        {
            string filename_without_ext = GetFilenameWithoutExtInFilename(filename);
            string file_ext = GetFileExtInFilename(filename);
            string duplicate_filename = filename_without_ext + "_new";
            if (file_ext == "")
            {
                return duplicate_filename;
            }

            return String.Format("{0}.{1}", duplicate_filename, file_ext);
        }

        public static string GetDuplicateFullFilename(string full_filename)
        {
            // Only the file-name part is changed: "C:\d\a.txt" gives "C:\d\a_new.txt".
            string filename = GetFilenameInFullFilename(full_filename);
            string strPath = GetPathInFullFilename(full_filename);
            string duplicate_filename = GetDuplicateFilename(filename);
            return String.Format("{0}{1}", strPath, duplicate_filename);
        }

        /// <summary>
        /// 字符串是否匹配手机号格式。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static bool IsMobilePhoneNumber(string text)
        {
            // Exactly 11 digits with a leading 1; in .NET, \d also matches non-ASCII Unicode
            // digits.
            const string Pattern = @"^1\d{10}$";
            Regex reg = new Regex(Pattern);
            if (reg.IsMatch(text))
            {
                return true;
            }

            return false;
        }

        public static bool CopyFile(string src_full_filename, string dest_full_filename)
        {
            // File.Copy without overwrite throws when the target exists, so true comes back only
            // after a copy has succeeded.
            System.IO.File.Copy(src_full_filename, dest_full_filename);

            return true;
        }

        public static string GetRandomRequestToken()
        {
            // The "N" format gives 32 hex digits without hyphens.
            return Guid.NewGuid().ToString("N");
        }


        public static string UsernameRemovePrivacy(string username)
        {
            int username_len = username.Length;
            // Names shorter than 7 come back unchanged. Seven characters become first 3 + "*" +
            // last 4 ("abcdefg" gives "abc*defg"); longer names always get "***", whatever their
            // length ("abcdefghijk" gives "abc***hijk").
            if (username_len < 7)
            {
                return username;
            }

            string username_first_3 = username.Substring(0, 3);
            string username_last_4 = username.Substring(username_len - 4, 4);
            string username_new = "";

            if (username_len == 7)
            {
                username_new = String.Format("{0}*{1}", username_first_3, username_last_4);
            }
            else
            {
                username_new = String.Format("{0}***{1}", username_first_3, username_last_4);
            }

            return username_new;

        }
    }

    public class CGTCommonResponse
    {
        /// <summary>
        /// -1 stays the result until a caller sets one.
        /// </summary>
        public int result_code = -1;
        public string result_message = "";

        public CGTCommonResponse() { }
    }





}
