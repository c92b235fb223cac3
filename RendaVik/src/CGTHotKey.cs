/*
 * Registers and unregisters system-wide hot keys for a window through user32. RegHotKey wraps
 * RegisterHotKey so that a failed call and an exception both come back as false. UnRegHotKey
 * passes the window handle and id straight to UnregisterHotKey, so callers must keep the id they
 * registered with.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

namespace RendaVik
{
    public class CGTHotKey
    {
        /// <summary>
        /// Flags lets modifiers be combined with |, so Ctrl | Shift is 6 and is passed as one
        /// value.
        /// </summary>
        [Flags]
        public enum KeyModifiers:int
        {

            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4,
            WindowsKey = 8
        }


        [DllImport("kernel32.dll")]
        public static extern uint GetLastError();

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// 注册热键
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="hotKey_id"></param>
        /// <param name="keyModifiers"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool RegHotKey(IntPtr hwnd, int hotKey_id,KeyModifiers keyModifiers,Keys key )
            {
            bool bRet = false;
            try
            {
                bRet = RegisterHotKey(hwnd, hotKey_id, keyModifiers, key);
                if(!bRet)
                { 
                    int error_code = Marshal.GetLastWin32Error();
                }
            }
            catch (Exception)
            {
            }
            return bRet;
            }

        public static bool UnRegHotKey(IntPtr hwnd, int hotKey_id)
        {
                return UnregisterHotKey(hwnd, hotKey_id);
        }
       
    }
}
