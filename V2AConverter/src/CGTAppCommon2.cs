using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using RendaVik;

namespace V2AConverter
{
    public class CGTAppCommon2 : CGTAppCommonParent
    {
        public const int GT_VERSION_FREE = 0;
        public const int GT_VERSION_STANDARD = 1;
        public const int GT_VERSION_PRO = 2;
        public const int GT_VERSION_ENT = 3;

        public const int GT_COMMON_REMAIN_DAYS = 7;

        public static string CONFIG_KEYNAME_OUTPUTFOLDER = "output_folder";

        public static bool _bIsScreenShot = false;

        private static CGTAppCommon2 _instance = new CGTAppCommon2();

        public static CGTAppCommon2 GetInstance()
        {
            return _instance;
        }

        public override bool IsDebugModel()
        {
#if DEBUG
            return true;
#else
            return false;
#endif
        }

        public override int GetProjectRunMode()
        {
            return IsDebugModel() ? CGTCommon3.GT_PROJECT_RUN_MODE_DEBUG : CGTCommon3.GT_PROJECT_RUN_MODE_RELEASE;
        }

        public override string GetAppDataPathName()
        {
            return "V2AConverter";
        }

        /// <summary>
        /// Fixed when the program is built: ZGZ, or JFY when built with -p:Flavor=JFY.
        /// </summary>
        public override int GetProjectFlavor()
        {
#if FLAVOR_JFY
            return CGTCommon3.GT_PROJECT_FLAVOR_JFY;
#else
            return CGTCommon3.GT_PROJECT_FLAVOR_ZGZ;
#endif
        }

        public override string GetOrderBaseUrl()
        {
            return GetOrderBaseUrl_Video2AudioConverter();
        }

        public override string GetRenewBaseUrl()
        {
            return GetRenewBaseUrl_Video2AudioConverter();
        }

        public string GetLocalLanuageStringCommon(string name)
        {
            return GetLocalLanuageStringParent(name);
        }

        public string GetAppCaption()
        {
            return GetLocalLanuageStringParent("Text_AppCaption");
        }

        public void ShowMessage(string strMessage)
        {
            MessageBox.Show(strMessage, GetAppCaption());
        }

        public bool IsScreenShotModel()
        {
            return _bIsScreenShot;
        }

        /// <summary>
        /// Users of the new service register with an e-mail address; their codes carry an
        /// expiry tick.
        /// </summary>
        public bool IsNewServiceTypeUser(string name)
        {
            return Regex.IsMatch(name, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public bool IsRegisterByRegistrationCode()
        {
            int edition = 0;
            string name = GetRegName();
            if (!CGTRegister.Is_Register(name, GetRegCode(), out edition))
            {
                return false;
            }
            return !IsNewServiceTypeUser(name) || GetRegCodeEffectiveTimeStamp() > 0;
        }

        public bool IsRegisterByMemberLicense()
        {
            return GetMemberIsLicense() && !IsMemberLicenseExpired();
        }

        public bool IsRegister()
        {
            return IsRegisterByRegistrationCode() || IsRegisterByMemberLicense();
        }

        /// <summary>
        /// The edition that the registration code carries, else the one of the member licence's
        /// product (the sub-product ids FormRegisterGB writes), else the free edition.
        /// </summary>
        public int GetGTVersion()
        {
            int edition = GT_VERSION_FREE;
            if (IsRegisterByRegistrationCode() && CGTRegister.Is_Register(GetRegName(), GetRegCode(), out edition))
            {
                return edition;
            }
            if (IsRegisterByMemberLicense())
            {
                int active_product_id = GetMemberActiveProductID();
                return active_product_id == 42 ? GT_VERSION_STANDARD : active_product_id == 43 ? GT_VERSION_ENT : GT_VERSION_PRO;
            }
            return GT_VERSION_FREE;
        }

        public long GetRegCodeEffectiveTimeStamp()
        {
            return GetRegTick() - Convert.ToInt64(CGTCommon3.ConvertDateTime2UnixTimeStamp(DateTime.Now));
        }

        public long GetFreeToTryEffectiveTimeStamp()
        {
            return GetFreeToTryTick() - Convert.ToInt64(CGTCommon3.ConvertDateTime2UnixTimeStamp(DateTime.Now));
        }

        /// <summary>
        /// Drops a stored member licence that has expired.
        /// </summary>
        public void UpdateLocalLicense()
        {
            if (GetMemberIsLicense() && IsMemberLicenseExpired())
            {
                WriteMemberIsLicense(false);
                WriteMemberLicenseEncodedTick("");
                WriteMemberActiveProductID(0);
            }
        }

        public string GetOutputFolder()
        {
            string strDefault = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "V2AConverter");
            CGTIniFile myFile = new CGTIniFile(GetUserConfigFileName());
            return myFile.ReadString(CONFIG_APPNAME_SETTING, CONFIG_KEYNAME_OUTPUTFOLDER, strDefault);
        }

        public int SaveConfigOutputFolder(string strOutputFolder)
        {
            CGTIniFile myFile = new CGTIniFile(GetUserConfigFileName());
            return myFile.WriteString(CONFIG_APPNAME_SETTING, CONFIG_KEYNAME_OUTPUTFOLDER, strOutputFolder);
        }

        public void ShellForBuyNowFullUrl()
        {
            CGTCommon3.ShellForWeb(GetBuyNowFullUrl());
        }

        public void ShellForRenewUrl()
        {
            CGTCommon3.ShellForWeb(GetRenewFullUrl());
        }

        public void ActionHelp()
        {
            CGTCommon3.ShellForWeb(GetHelpFullUrl_Video2AudioConverter());
        }
    }
}
