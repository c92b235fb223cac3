/*
 * Resolves per-user configuration files, reads and writes their settings, and builds links to web
 * pages and a payment page. A subclass supplies six abstract hooks: the debug flag, the
 * application-data folder name, the run mode, the flavour, and the order and renew base URLs.
 * GetConfigPath picks the folder from the debug flag, and every file-name getter appends a fixed
 * file name to it. The accessors pass section and key names from the static fields to a fresh
 * CGTIniFile on each call, so nothing is cached between calls. Licence and trial ticks are decoded
 * from stored strings and compared with the current time stamp. The URL builders take base
 * addresses from a flavour-specific string table and append query values read back through the
 * same accessors.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using Microsoft.Win32;
using System.Net.Http;

using System.Resources;

namespace RendaVik
{
    /// <summary>
    /// The class has no instance fields. Its state lives in the INI files under GetConfigPath, so
    /// two instances pointing at the same folder share every setting.
    /// </summary>
    public abstract class CGTAppCommonParent
    {
        /// <summary>
        /// The CONFIG_APPNAME_* values are section names and the CONFIG_KEYNAME_* values are key
        /// names inside those sections. They are mutable static fields rather than constants, so
        /// assigning one changes the entry that every accessor of every instance uses.
        /// </summary>
        public static string CONFIG_APPNAME_SETTING = "setting";
        public static string CONFIG_APPNAME_COMMON = "common";
        public static string CONFIG_APPNAME_SKIN = "skin";
        public static string CONFIG_APPNAME_AFFILIATE = "affiliate";
        public static string CONFIG_APPNAME_VERSION = "version";
        public static string CONFIG_APPNAME_PRODUCTINFO = "product_info";
        public static string CONFIG_APPNAME_USERINFO = "user_info";
        public static string CONFIG_APPNAME_MEMBER = "member";
        public static string CONFIG_APPNAME_INSTALL = "install";

        public static string CONFIG_APPNAME_HOTKEY = "hotkey";

        public static string CONFIG_KEYNAME_VERSIONNAME = "version_name";
        public static string CONFIG_KEYNAME_VERSIONCODE = "version_code";
        public static string CONFIG_KEYNAME_IGNOREVERSIONCODE = "ignore_version_code";

        public static string CONFIG_KEYNAME_PRODUCTID = "product_id";
        public static string CONFIG_KEYNAME_PRODUCTGROUPID = "product_group_id";
        public static string CONFIG_KEYNAME_SUBPRODUCTID = "sub_product_id";

        /// <summary>
        /// This key name is used in two sections of registration.ini: user_info through GetRegName
        /// and member through GetSavedMemberUsername. The section decides which value is read.
        /// </summary>
        public static string CONFIG_KEYNAME_USERNAME = "username";
        public static string CONFIG_KEYNAME_REGCODE = "regcode";
        /// <summary>
        /// Like username, rsa and tick appear in both the user_info and member sections of
        /// registration.ini. They hold separate values there.
        /// </summary>
        public static string CONFIG_KEYNAME_RSA = "rsa";
        public static string CONFIG_KEYNAME_TICK = "tick";

        public static string CONFIG_KEYNAME_ISLICENSE = "is_license";
        public static string CONFIG_KEYNAME_ACTIVEPRODUCTID = "active_product_id";
        public static string CONFIG_KEYNAME_ORDER = "order";
       
        public static string CONFIG_KEYNAME_LANGUAGE = "language";
        public static string CONFIG_KEYNAME_SKIN = "skin";
        public static string CONFIG_KEYNAME_AFFILIATE = "affiliate";
        public static string CONFIG_KEYNAME_SOURCE = "source";
        public static string CONFIG_KEYNAME_MACHINENAME = "machine_name";
        public static string CONFIG_KEYNAME_MACHINECODE = "machine_code";
        public static string CONFIG_KEYNAME_GTUSERID = "gt_user_id";
        public static string CONFIG_KEYNAME_ALLOWSENDUSAGEDATA = "allow_send_usage_data";
        public static string CONFIG_KEYNAME_INSTALL_GUID = "install_guid";
        

        public static string CONFIG_KEYNAME_AUTOCONFIG = "auto_config";
        public static string CONFIG_KEYNAME_DISPLAYHELPDIALOG = "display_help_dialog";
        public static string CONFIG_KEYNAME_AUTOUPDATE = "auto_update";
        public static string CONFIG_KEYNAME_DEBUGMODE = "debug_mode";

        /// <summary>
        /// try_tick_rsa and once both live in the install section of try_tick.ini. They are read by
        /// GetFreeToTryEncodedTick and IsHackFreeToTryExpired respectively.
        /// </summary>
        public static string CONFIG_KEYNAME_TRYTICKRSA = "try_tick_rsa";
        public static string CONFIG_KEYNAME_ONCE = "once";


        /// <summary>
        /// IsDebugModel decides which folder GetConfigPath returns. Changing it moves every
        /// configuration file at once.
        /// </summary>
        public abstract bool IsDebugModel();
        public abstract string GetAppDataPathName();
        public abstract int GetProjectRunMode();
        /// <summary>
        /// GetProjectFlavor is compared against CGTCommon3 flavour constants to choose the string
        /// resource table for every URL and text lookup.
        /// </summary>
        public abstract int GetProjectFlavor();
        /// <summary>
        /// GetBuyNowFullUrl and GetRenewFullUrl return an empty string when these return an empty
        /// string. Returning "" is therefore how a subclass turns those links off.
        /// </summary>
        public abstract string GetOrderBaseUrl();
        public abstract string GetRenewBaseUrl();

        /// <summary>
        /// Looks up a named string in the flavour's resource table. Every base URL in the class
        /// comes through here.
        /// </summary>
        public string GetLocalLanuageStringParent(string name)
        {
            var flavor = this.GetProjectFlavor();

            // The _ZGZ table is the default. Only the JFY flavour selects a different table; the
            // ZGZ branch and the fallback branch both set the _ZGZ name again.
            string resource_name = "TorreRo.ResourceGTWinFormStrings_ZGZ";

            if (flavor == CGTCommon3.GT_PROJECT_FLAVOR_JFY)
            {
                resource_name = "TorreRo.ResourceGTWinFormStrings_JFY";
            }
            else if (flavor == CGTCommon3.GT_PROJECT_FLAVOR_ZGZ)
            {
                resource_name = "TorreRo.ResourceGTWinFormStrings_ZGZ";
            }
            else
            {
                resource_name = "TorreRo.ResourceGTWinFormStrings_ZGZ";
            }

            // The resources are looked up in the executing assembly, the one containing this
            // class, not the one of a derived type. A new ResourceManager is created on every
            // call.
            Assembly a = Assembly.GetExecutingAssembly();
            ResourceManager mng = new ResourceManager(resource_name, a);

            // A key missing from the table makes GetString return null. That is turned into "", so
            // callers check for an empty string rather than null.
            return mng.GetString(name) ?? "";
        }



        /// <summary>
        /// Returns the configuration folder with a trailing backslash. Callers can then add a bare
        /// file name, as every Get*FileName method does.
        /// </summary>
        public string GetConfigPath()
        {
            string strConfigPath = null;
            if (IsDebugModel())
            {
                // In debug mode the files sit beside the executable, which keeps test runs apart
                // from the installed user data.
                strConfigPath = CGTCommon3.GetAppExePath();
            }
            else
            {
                // Otherwise the folder is the per-user application-data location named by
                // GetAppDataPathName.
                strConfigPath = CGTCommon3.GetUserAppDataPath(GetAppDataPathName());
            }
            // Adds the separator only when it is missing. "C:\\Data" becomes "C:\\Data\\", and
            // "C:\\Data\\" stays as it is.
            if (strConfigPath[strConfigPath.Length - 1] != '\\')
            {
                strConfigPath = strConfigPath + "\\";
            }
            return strConfigPath;
        }
        /// <summary>
        /// config_app.ini holds skin, affiliate and the common section (machine code and name, user
        /// id, install GUID, usage-data flag). config_user.ini holds the setting section.
        /// </summary>
        public string GetAppConfigFileName()
        {
            return GetConfigPath() + "config_app.ini";
        }

        
        /// <summary>
        /// version.ini holds the local version code and name and the version code the user chose to
        /// ignore.
        /// </summary>
        public string GetVersionConfigFileName()
        {
            return GetConfigPath() + "version.ini";
        }

        public string GetProductConfigFileName()
        {
            return GetConfigPath() + "product.ini";
        }

        /// <summary>
        /// registration.ini holds both the user_info section (name, code, rsa, tick) and the member
        /// section (username, licence flag, active product, rsa, tick).
        /// </summary>
        public string GetRegistrationFileName()
        {
            return GetConfigPath() + "registration.ini";
        }

        public string GetSourceConfigFileName()
        {
            return GetConfigPath() + "source.ini";
        }

        public string GetUserConfigFileName()
        {
            return GetConfigPath() + "config_user.ini";
        }

        /// <summary>
        /// try_tick.ini holds the install section with the encoded trial tick and the once marker.
        /// </summary>
        public string GetFreeToTryTickConfigFileName()
        {
            return GetConfigPath() + "try_tick.ini";
        }




        public string GetLogFileName()
        {
            return GetConfigPath() + "log.txt";
        }



        /// <summary>
        /// Each accessor of this kind opens the file afresh and falls back to the given default,
        /// here 0, when the entry is absent.
        /// </summary>
        public int GetConfigSkin()
        {
            CGTIniFile myFile = new CGTIniFile(GetAppConfigFileName());
            return myFile.ReadInt(CONFIG_APPNAME_SKIN, CONFIG_KEYNAME_SKIN, 0);
        }

        public int GetConfigAffiliate()
        {
            CGTIniFile myFile = new CGTIniFile(GetAppConfigFileName());
            return myFile.ReadInt(CONFIG_APPNAME_AFFILIATE, CONFIG_KEYNAME_AFFILIATE, 0);
        }


        /// <summary>
        /// The source value is read from source.ini, not from config_app.ini. It is appended as
        /// source= in every tracking query below.
        /// </summary>
        public int GetConfigSource()
        {
            CGTIniFile myFile = new CGTIniFile(GetSourceConfigFileName());
            return myFile.ReadInt(CONFIG_APPNAME_COMMON, CONFIG_KEYNAME_SOURCE, 0);
        }


        /// <summary>
        /// Returns the stored machine code, or a freshly computed one when the entry is empty.
        /// </summary>
        public string GetConfigMachineCode()
        {
            CGTIniFile myFile = new CGTIniFile(GetAppConfigFileName());
            string strMachineCode = myFile.ReadString(CONFIG_APPNAME_COMMON, CONFIG_KEYNAME_MACHINECODE, "");
            if (strMachineCode.CompareTo("")==0)
            {
                // The computed fallback is only returned and is not written back. Without a stored
                // value, each call computes it again.
                strMachineCode = CGTCommon3.GetMachineCode2();
            }
            return strMachineCode;
        }

        /// <summary>
        /// Same fallback rule as GetConfigMachineCode, using CGTCommon3.GetMachineName2 when the
        /// stored name is empty.
        /// </summary>
        public string GetConfigMachineName()
        {
            CGTIniFile myFile = new CGTIniFile(GetAppConfigFileName());
            string strMachineName = myFile.ReadString(CONFIG_APPNAME_COMMON, CONFIG_KEYNAME_MACHINENAME, "");
            if (strMachineName.CompareTo("") == 0)
            {
                strMachineName = CGTCommon3.GetMachineName2();
            }
            return strMachineName;
        }

        /// <summary>
        /// An empty default means the gt_user_id and install_guid query values are blank when
        /// nothing has been stored.
        /// </summary>
        public string GetConfigGTUserID()
        {
            CGTIniFile myFile = new CGTIniFile(GetAppConfigFileName());
            return myFile.ReadString(CONFIG_APPNAME_COMMON, CONFIG_KEYNAME_GTUSERID, "");
        }

        public string GetConfigInstallGUID()
        {
            CGTIniFile myFile = new CGTIniFile(GetAppConfigFileName());
            return myFile.ReadString(CONFIG_APPNAME_COMMON, CONFIG_KEYNAME_INSTALL_GUID, "");
        }



        /// <summary>
        /// With no entry, the version code defaults to 1 and the name (below) to "0.0". Both appear
        /// in every tracking query.
        /// </summary>
        public int GetLocalVersionCode()
        {
            CGTIniFile myFile = new CGTIniFile(GetVersionConfigFileName());
            return myFile.ReadInt(CONFIG_APPNAME_VERSION, CONFIG_KEYNAME_VERSIONCODE, 1);
        }

        public string GetLocalVersionName()
        {
            CGTIniFile myFile = new CGTIniFile(GetVersionConfigFileName());
            return myFile.ReadString(CONFIG_APPNAME_VERSION, CONFIG_KEYNAME_VERSIONNAME, "0.0");
        }

        /// <summary>
        /// Defaults to 0 when the user has never chosen to skip an update version.
        /// </summary>
        public int GetIgnoreVersionCode()
        {
            CGTIniFile myFile = new CGTIniFile(GetVersionConfigFileName());
            return myFile.ReadInt(CONFIG_APPNAME_VERSION, CONFIG_KEYNAME_IGNOREVERSIONCODE, 0);
        }

        /// <summary>
        /// Always returns 0, whatever WriteInt reports. The other Write methods pass WriteInt's
        /// result through instead.
        /// </summary>
        public int WriteIgnoreVersionCode(int iIgnoreVersionCode)
        {
            CGTIniFile myFile = new CGTIniFile(GetVersionConfigFileName());
            myFile.WriteInt(CONFIG_APPNAME_VERSION, CONFIG_KEYNAME_IGNOREVERSIONCODE, iIgnoreVersionCode);
            return 0;
        }

        
        /// <summary>
        /// Product, group and sub-product ids come from product.ini and default to 0. GetProductID
        /// also feeds product_id into the product-page and help-page URLs.
        /// </summary>
        public int GetProductID()
        {
            CGTIniFile myFile = new CGTIniFile(GetProductConfigFileName());
            return myFile.ReadInt(CONFIG_APPNAME_PRODUCTINFO, CONFIG_KEYNAME_PRODUCTID, 0);
        }

        public int GetProductGroupID()
        {
            CGTIniFile myFile = new CGTIniFile(GetProductConfigFileName());
            return myFile.ReadInt(CONFIG_APPNAME_PRODUCTINFO, CONFIG_KEYNAME_PRODUCTGROUPID, 0);
        }

        public int GetSubProductID()
        {
            CGTIniFile myFile = new CGTIniFile(GetProductConfigFileName());
            return myFile.ReadInt(CONFIG_APPNAME_PRODUCTINFO, CONFIG_KEYNAME_SUBPRODUCTID, 0);
        }

        /// <summary>
        /// Returns the result of CGTIniFile.WriteInt directly, as do most of the writers below.
        /// </summary>
        public int WriteSubProductID(int sub_product_id)
        {
            CGTIniFile myFile = new CGTIniFile(GetProductConfigFileName());
            return myFile.WriteInt(CONFIG_APPNAME_PRODUCTINFO, CONFIG_KEYNAME_SUBPRODUCTID, sub_product_id);            
        }



        /// <summary>
        /// Only a stored 1 counts as true. A missing entry, 0, 2 or -1 all read as false, and the
        /// same rule applies to the other boolean getters.
        /// </summary>
        public bool GetConfigIsAutoUpdate()
        {
            CGTIniFile myFile = new CGTIniFile(GetUserConfigFileName());
            int iConfigValue = myFile.ReadInt(CONFIG_APPNAME_SETTING, CONFIG_KEYNAME_AUTOUPDATE, 0);
            if (iConfigValue == 1)
            { return true; }
            return false;
        }


        /// <summary>
        /// Maps true to 1 and false to 0, the only two values the matching getter tells apart.
        /// </summary>
        public int SaveConfigIsAutoUpdate(bool bValue)
        {
            int iConfigValue= 0;
            if (bValue)
            {
                iConfigValue = 1;
            }
            else
            {
                iConfigValue = 0;
            }

            CGTIniFile myFile = new CGTIniFile(GetUserConfigFileName());
            return myFile.WriteInt(CONFIG_APPNAME_SETTING, CONFIG_KEYNAME_AUTOUPDATE, iConfigValue);
        }

        /// <summary>
        /// Reads a debug flag from config_user.ini. It is separate from the abstract IsDebugModel,
        /// which chooses the configuration folder.
        /// </summary>
        public bool GetConfigIsDebugMode()
        {
            CGTIniFile myFile = new CGTIniFile(GetUserConfigFileName());
            int iConfigValue = myFile.ReadInt(CONFIG_APPNAME_SETTING, CONFIG_KEYNAME_DEBUGMODE, 0);
            if (iConfigValue == 1)
            { return true; }
            return false;
        }


        public int SaveConfigIsDebugMode(bool bValue)
        {
            int iConfigValue= 0;
            if (bValue)
            {
                iConfigValue = 1;
            }
            else
            {
                iConfigValue = 0;
            }

            CGTIniFile myFile = new CGTIniFile(GetUserConfigFileName());
            return myFile.WriteInt(CONFIG_APPNAME_SETTING, CONFIG_KEYNAME_DEBUGMODE, iConfigValue);
        }


        public bool GetConfigIsDisplayHelpDialog()
        {
            CGTIniFile myFile = new CGTIniFile(GetUserConfigFileName());
            int iConfigValue = myFile.ReadInt(CONFIG_APPNAME_SETTING, CONFIG_KEYNAME_DISPLAYHELPDIALOG, 0);
            if (iConfigValue == 1)
            { return true; }
            return false;
        }


        /// <summary>
        /// Writes the integer unchanged. The getter reports true only for 1, so passing any other
        /// nonzero value makes the help dialog read as off.
        /// </summary>
        public int SaveConfigIsDisplayHelpDialog(int iValue)
        {
            CGTIniFile myFile = new CGTIniFile(GetUserConfigFileName());
            return myFile.WriteInt(CONFIG_APPNAME_SETTING, CONFIG_KEYNAME_DISPLAYHELPDIALOG, iValue);
        }




        /// <summary>
        /// The usage-data flag lives in config_app.ini's common section, not with the other user
        /// settings in config_user.ini.
        /// </summary>
        public bool GetConfigAllowSendUsageData()
        {
            CGTIniFile myFile = new CGTIniFile(GetAppConfigFileName());
            int iConfigValue = myFile.ReadInt(CONFIG_APPNAME_COMMON, CONFIG_KEYNAME_ALLOWSENDUSAGEDATA, 0);
            if (iConfigValue == 1)
            { return true; }
            return false;
        }


        public int SaveConfigIsAllowSendUsageData(bool bValue)
        {
            int iConfigValue;
            if (bValue)
            {
                iConfigValue = 1;
            }
            else
            {
                iConfigValue = 0;
            }

            CGTIniFile myFile = new CGTIniFile(GetAppConfigFileName());
            return myFile.WriteInt(CONFIG_APPNAME_COMMON, CONFIG_KEYNAME_ALLOWSENDUSAGEDATA, iConfigValue);
        }



        /// <summary>
        /// The user_info accessors read and write plain strings. Any encoding of the code, rsa or
        /// tick values happens outside these methods.
        /// </summary>
        public string GetRegName()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.ReadString(CONFIG_APPNAME_USERINFO, CONFIG_KEYNAME_USERNAME, "");
        }

        public int WriteRegName(string str)
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteString(CONFIG_APPNAME_USERINFO, CONFIG_KEYNAME_USERNAME, str);
        }

        public string GetRegCode()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.ReadString(CONFIG_APPNAME_USERINFO, CONFIG_KEYNAME_REGCODE, "");
        }


        public int WriteRegCode(string str)
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteString(CONFIG_APPNAME_USERINFO, CONFIG_KEYNAME_REGCODE, str);
        }

        public string GetRegRSA()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.ReadString(CONFIG_APPNAME_USERINFO, CONFIG_KEYNAME_RSA, "");
        }

        public int WriteRegRSA(string str)
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteString(CONFIG_APPNAME_USERINFO, CONFIG_KEYNAME_RSA, str);
        }




        /// <summary>
        /// Returns the stored tick still encoded. GetRegTick decodes it.
        /// </summary>
        public string GetRegEncodedTick()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.ReadString(CONFIG_APPNAME_USERINFO, CONFIG_KEYNAME_TICK, "");
        }

        public int WriteRegEncodedTick(string str)
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteString(CONFIG_APPNAME_USERINFO, CONFIG_KEYNAME_TICK, str);
        }



        /// <summary>
        /// Turns the stored user_info tick into a number. An empty entry, an empty decode result or
        /// a non-numeric decode all yield 0.
        /// </summary>
        public Int64 GetRegTick()
        {
            

            string strEncodedTick = GetRegEncodedTick();

            // Returning early avoids passing an empty string to CGTRSATick.Decode.
            if (strEncodedTick.CompareTo("") == 0)
            { return 0; }


            // The decoded text must be a plain integer for the parse below to succeed.
            string strTick = CGTRSATick.Decode(strEncodedTick);
            if (strTick.CompareTo("") == 0)
            { return 0; }

            Int64 iTick = 0;
            // TryParse's result is not checked. On failure it sets iTick to 0, so text such as
            // "12a" returns 0.
            Int64.TryParse( strTick, out iTick);

            return iTick;



        }


        /// <summary>
        /// Extracts the number hidden between six leading and six trailing characters. Input of 12
        /// characters or fewer has no middle and returns 0.
        /// </summary>
        public Int64 DecodeFreeToTryTick(string strTryTick)
        {

            int strTickLength = strTryTick.Length;
            // With exactly 12 characters the middle would be empty, so 13 is the shortest input
            // that can give a value (one digit).
            if (strTickLength <= 12)
            { return 0; }

            // The start index is 6 and the length is the total minus both six-character margins.
            // For "ABCDEF12345XYZXYZ" (17 characters) it takes Substring(6, 5) = "12345".
            string strDigitalTick = strTryTick.Substring(6, strTickLength - 6 - 6);

            Int64 iTick = 0;
            // A middle containing a non-digit, for example "12A45", fails the parse and gives 0,
            // the same result as a missing tick.
            if (Int64.TryParse(strDigitalTick, out iTick))
            {
                return iTick;
            }
            else
            {
                return 0;
            }
        }




        /// <summary>
        /// Returns the raw stored trial string. The empty default leads GetFreeToTryTick to report
        /// 0.
        /// </summary>
        public string GetFreeToTryEncodedTick()
        {
            CGTIniFile myFile = new CGTIniFile(GetFreeToTryTickConfigFileName());
            return myFile.ReadString(CONFIG_APPNAME_INSTALL, CONFIG_KEYNAME_TRYTICKRSA, "");
        }

        



        /// <summary>
        /// Reads the trial string and decodes it with DecodeFreeToTryTick. 0 means no usable trial
        /// tick, either absent or malformed.
        /// </summary>
        public Int64 GetFreeToTryTick()
        {

            var strTryTick = this.GetFreeToTryEncodedTick();
            // An empty entry is handled here before decoding, although DecodeFreeToTryTick would
            // also return 0 for it.
            if (strTryTick.CompareTo("") == 0)
            { return 0; }


            return DecodeFreeToTryTick(strTryTick);

        }


        /// <summary>
        /// Returns the decoded member licence tick minus the current time stamp. It is positive
        /// while the licence tick is ahead of now, for example 5000 - 4000 = 1000. With no licence
        /// tick the result is 0 minus now.
        /// </summary>
        public Int64 GetMemberEffectiveTimeStamp()
        {

            var iTimeStampLicense = GetMemberLicenseTick();
            var iTimeStampNow = Convert.ToInt64(CGTCommon3.ConvertDateTime2UnixTimeStamp(DateTime.Now));
            return iTimeStampLicense - iTimeStampNow;
        }

        /// <summary>
        /// Reads the member section's username, which is separate from the user_info username
        /// returned by GetRegName.
        /// </summary>
        public string GetSavedMemberUsername()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.ReadString(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_USERNAME, "");
        }

        public int WriteSavedMemberUsername(string str)
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteString(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_USERNAME, str);
        }




        /// <summary>
        /// Only a stored 1 counts as licensed. Anything else, including a missing entry, gives
        /// false.
        /// </summary>
        public bool GetMemberIsLicense()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            int iIsLicense = myFile.ReadInt(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_ISLICENSE, 0);
            bool bRealLicense = false;
            if (iIsLicense == 1)
            { bRealLicense = true; }
            return bRealLicense;
        }

        /// <summary>
        /// Stores 1 for true and 0 for false, which is what GetMemberIsLicense checks.
        /// </summary>
        public int WriteMemberIsLicense(bool bFlag)
        {
            int iWriteFlag = 0;
            if (bFlag)
            { iWriteFlag = 1; }
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteInt(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_ISLICENSE, iWriteFlag);
        }

        public int GetMemberActiveProductID()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.ReadInt(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_ACTIVEPRODUCTID, 0);
        }

        public int WriteMemberActiveProductID(int active_product_id)
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteInt(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_ACTIVEPRODUCTID, active_product_id);
        }



        /// <summary>
        /// Member licence strings are stored and returned unchanged. GetMemberLicenseTick decodes
        /// the tick entry with CGTRSAParseCommunication rather than CGTRSATick.
        /// </summary>
        public string GetMemberLicenseRSA()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.ReadString(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_RSA, "");
        }

        public int WriteMemberLicenseRSA(string str)
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteString(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_RSA, str);
        }




        public string GetMemberLicenseEncodedTick()
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.ReadString(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_TICK, "");
        }

        public int WriteMemberLicenseEncodedTick(string str)
        {
            CGTIniFile myFile = new CGTIniFile(GetRegistrationFileName());
            return myFile.WriteString(CONFIG_APPNAME_MEMBER, CONFIG_KEYNAME_TICK, str);
        }





        /// <summary>
        /// Decodes the member licence tick, with the same zero results as GetRegTick for empty,
        /// undecodable or non-numeric values.
        /// </summary>
        public Int64 GetMemberLicenseTick()
        {
            
            string strEncodedTick = GetMemberLicenseEncodedTick();

            if (strEncodedTick.CompareTo("") == 0)
            { return 0;}

            
            // This uses a different decoder from GetRegTick, so a user_info tick and a member tick
            // are not interchangeable.
            string strTick = CGTRSAParseCommunication.Decode(strEncodedTick);

            if (strTick.CompareTo("") == 0)
            { return 0;}

            Int64 iTick = 0;
            // A failed parse leaves iTick at 0, which IsMemberLicenseExpired then treats as an
            // expired licence.
            Int64.TryParse(strTick, out iTick);

            return iTick;

            

        }


        /// <summary>
        /// Compares the member licence tick with the current time stamp. A missing or undecodable
        /// tick gives 0, which is below any positive current stamp, so it reports expired.
        /// </summary>
        public bool IsMemberLicenseExpired()
        {
            Int64 iTimeStampLicense = GetMemberLicenseTick();
            Int64 iTimeStampNow = Convert.ToInt64(CGTCommon3.ConvertDateTime2UnixTimeStamp(DateTime.Now));

            // Equality counts as not expired: a licence tick equal to now is still valid.
            if (iTimeStampLicense >= iTimeStampNow )
            { return false; }
            else
            { return true; }
        }





        /// <summary>
        /// Reads the once marker and decides from its seventh character. A marker of six characters
        /// or fewer, or a non-digit there, counts as expired. Only a '0' in that position counts as
        /// not expired.
        /// </summary>
        public  bool IsHackFreeToTryExpired()
        {
            CGTIniFile myFile = new CGTIniFile(GetFreeToTryTickConfigFileName());
            string ongoing_free_to_try = myFile.ReadString(CONFIG_APPNAME_INSTALL, CONFIG_KEYNAME_ONCE, "");
            // This also covers the empty default, so a missing entry reports expired.
            if (ongoing_free_to_try.Length <= 6)
            {
                return true;
            }

            // Index 6 is the seventh character. Only that single character is checked; the rest of
            // the marker is ignored.
            var ongoing_free_to_try_SUB = ongoing_free_to_try.Substring(6, 1);

            int ongoing_free_to_try_INT = 0;
            // A non-digit such as 'x' makes TryParse fail, and the method reports expired.
            if (!int.TryParse(ongoing_free_to_try_SUB, out ongoing_free_to_try_INT))
            {
                return true;
            }

            // Any digit from 1 to 9 falls through to the final true.
            if (ongoing_free_to_try_INT == 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Writes a fixed marker whose seventh character is a nonzero digit, so
        /// IsHackFreeToTryExpired returns true after this runs. The write result is ignored and
        /// true is always returned.
        /// </summary>
        public bool WriteHackFreeToTryExpired()
        {
            CGTIniFile myFile = new CGTIniFile(GetFreeToTryTickConfigFileName());
            myFile.WriteString(CONFIG_APPNAME_INSTALL, CONFIG_KEYNAME_ONCE, "1256811568912");
            return true;
        }



        /// <summary>
        /// Appends tracking values to a product-page base URL. The values are source, machine code,
        /// user id, install GUID, version name and code, and product id, all read from the
        /// configuration files at call time.
        /// </summary>
        private  string GetProductPageFullUrl(string strBaseUrl)
        {

            int source = this.GetConfigSource();
            string machine_code = this.GetConfigMachineCode();
            string gt_user_id = this.GetConfigGTUserID();
            string install_guid = this.GetConfigInstallGUID();
            string version_name = this.GetLocalVersionName();
            int version_code = this.GetLocalVersionCode();
            string version_code_str = string.Format("{0}", version_code);

            int product_id = this.GetProductID();

            string full_url = "";


            // A base that already has a query string gets the values joined with '&'. Otherwise
            // '?' starts the query, so "page" becomes "page?from_app=1&..." and "page?lang=x"
            // becomes "page?lang=x&from_app=1&...".
            if (strBaseUrl.Contains("?"))
            {
                full_url = string.Format("{0}&from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}&product_id={7}",
                    strBaseUrl, source, machine_code, gt_user_id, install_guid, version_name, version_code_str, product_id);
            }
            else
            {
                full_url = string.Format("{0}?from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}&product_id={7}",
                    strBaseUrl, source, machine_code, gt_user_id, install_guid, version_name, version_code_str, product_id);
            }


            return full_url;
        }


        /// <summary>
        /// Builds the same query as GetProductPageFullUrl for a help-page base URL, with the same
        /// '?' or '&amp;' choice.
        /// </summary>
        private string GetHelpPageFullUrl(string strBaseUrl)
        {

            int source = this.GetConfigSource();
            string machine_code = this.GetConfigMachineCode();
            string gt_user_id = this.GetConfigGTUserID();
            string install_guid = this.GetConfigInstallGUID();
            string version_name = this.GetLocalVersionName();
            int version_code = this.GetLocalVersionCode();
            string version_code_str = string.Format("{0}", version_code);

            int product_id = this.GetProductID();

            string full_url = "";


            if (strBaseUrl.Contains("?"))
            {
                full_url = string.Format("{0}&from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}&product_id={7}",
                    strBaseUrl, source, machine_code, gt_user_id, install_guid, version_name, version_code_str, product_id);
            }
            else
            {
                full_url = string.Format("{0}?from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}&product_id={7}",
                    strBaseUrl, source, machine_code, gt_user_id, install_guid, version_name, version_code_str, product_id);
            }


            return full_url;
        }



        

        /// <summary>
        /// Each ActionProduct* method looks up its product's base URL in the flavour table, appends
        /// the tracking query and passes the result to CGTCommon3.ShellForWeb.
        /// </summary>
        public void ActionProductMP3AudioRecorder()
        {
            var baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_MP3AudioRecorder");

            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }

        public void ActionProductAudioEditor()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_AudioEditor");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }

        public void ActionProductAudioConverter()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_AudioConverter");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }

        public void ActionProductVoiceMonitor()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_VoiceMonitor");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }

        public void ActionProductScreenRecorder()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_ScreenRecorder");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }


        public void ActionProductVideoConverter()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_VideoConverter");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }

        public void ActionProductVideo2AudioConverter()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_Video2AudioConverter");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }


        public void ActionProductCDRipper()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_CDRipper");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }


        public void ActionProductCDBurner()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_CDBurner");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }

        public void ActionProductBDBurner()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_BDBurner");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }


        public void ActionProductVirtualAudioDevice()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_VirtualAudioDevice");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }

        public void ActionProductVoiceChanger()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Product_VoiceChanger");
            CGTCommon3.ShellForWeb(this.GetProductPageFullUrl(baseUrl));
        }



        /// <summary>
        /// Returns only the base address. GetQRPayFullUrl adds the payment and tracking parameters.
        /// </summary>
        public string GetQRPayBaseUrl()
        {
            return this.GetLocalLanuageStringParent("BaseURL_QRPay");
        }



        /// <summary>
        /// The GetOrderBaseUrl_* and GetRenewBaseUrl_* methods return raw table entries with no
        /// query added. A missing resource key gives "".
        /// </summary>
        public string GetOrderBaseUrl_MP3AudioRecorder()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_MP3AudioRecorder");
        }

        public string GetOrderBaseUrl_AudioEditor()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_AudioEditor");
        }

        public string GetOrderBaseUrl_AudioConverter()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_AudioConverter");
        }

        public string GetOrderBaseUrl_VoiceMonitor()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_VoiceMonitor");
        }

        public string GetOrderBaseUrl_ScreenRecorder()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_ScreenRecorder");
        }


        public string GetOrderBaseUrl_VideoConverter()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_VideoConverter");
        }

        public string GetOrderBaseUrl_Video2AudioConverter()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_Video2AudioConverter");
        }


        public string GetOrderBaseUrl_CDRipper()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_CDRipper");
        }


        public string GetOrderBaseUrl_CDBurner()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_CDBurner");
        }

        public string GetOrderBaseUrl_BDBurner()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_BDBurner");
        }

        public string GetOrderBaseUrl_VirtualAudioDevice()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_VirtualAudioDevice");
        }


        public string GetOrderBaseUrl_VoiceChanger()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Order_VoiceChanger");
        }

        public string GetRenewBaseUrl_MP3AudioRecorder()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_MP3AudioRecorder");
        }

        public string GetRenewBaseUrl_AudioEditor()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_AudioEditor");
        }

        public string GetRenewBaseUrl_AudioConverter()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_AudioConverter");
        }

        public string GetRenewBaseUrl_VoiceMonitor()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_VoiceMonitor");
        }

        public string GetRenewBaseUrl_ScreenRecorder()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_ScreenRecorder");
        }


        public string GetRenewBaseUrl_VideoConverter()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_VideoConverter");
        }

        public string GetRenewBaseUrl_Video2AudioConverter()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_Video2AudioConverter");
        }


        public string GetRenewBaseUrl_CDRipper()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_CDRipper");
        }


        public string GetRenewBaseUrl_CDBurner()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_CDBurner");
        }

        public string GetRenewBaseUrl_BDBurner()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_BDBurner");
        }

        public string GetRenewBaseUrl_VirtualAudioDevice()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_VirtualAudioDevice");
        }


        public string GetRenewBaseUrl_VoiceChanger()
        {
            return this.GetLocalLanuageStringParent("BaseURL_Renew_VoiceChanger");
        }

        //HelpFullUrl
        public string GetHelpFullUrl_MP3AudioRecorder()
        {
            // Each GetHelpFullUrl_* method returns the help address with the tracking query added
            // instead of opening it.
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_MP3AudioRecorder");
            return this.GetHelpPageFullUrl(baseUrl);
        }

        public string GetHelpFullUrl_AudioEditor()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_AudioEditor");
            return this.GetHelpPageFullUrl(baseUrl);
        }

        public string GetHelpFullUrl_AudioConverter()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_AudioConverter");
            return this.GetHelpPageFullUrl(baseUrl);
        }

        public string GetHelpFullUrl_VoiceMonitor()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_VoiceMonitor");
            return this.GetHelpPageFullUrl(baseUrl);
        }

        public string GetHelpFullUrl_ScreenRecorder()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_ScreenRecorder");
            return this.GetHelpPageFullUrl(baseUrl);
        }


        public string GetHelpFullUrl_VideoConverter()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_VideoConverter");
            return this.GetHelpPageFullUrl(baseUrl);
           
        }

        public string GetHelpFullUrl_Video2AudioConverter()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_Video2AudioConverter");
            return this.GetHelpPageFullUrl(baseUrl);

        }


        public string GetHelpFullUrl_CDRipper()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_CDRipper");
            return this.GetHelpPageFullUrl(baseUrl);

        }


        public string GetHelpFullUrl_CDBurner()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_CDBurner");
            return this.GetHelpPageFullUrl(baseUrl);
        }

        public string GetHelpFullUrl_BDBurner()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_BDBurner");
            return this.GetHelpPageFullUrl(baseUrl);            

        }

        public string GetHelpFullUrl_VirtualAudioDevice()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_VirtualAudioDevice");
            return this.GetHelpPageFullUrl(baseUrl);

        }


        public string GetHelpFullUrl_VoiceChanger()
        {
            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_VoiceChanger");
            return this.GetHelpPageFullUrl(baseUrl);

        }

        public string GetHelpFullUrl_MixMicrophone()
        {


            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_MixMicrophone");
            return this.GetHelpPageFullUrl(baseUrl);
        }


        public string GetHelpFullUrl_ThirdPlayer()
        {


            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_ThirdPlayer");
            return this.GetHelpPageFullUrl(baseUrl);
        }

        public string GetHelpFullUrl_CompatibleDVDDevices()
        {


            string baseUrl = this.GetLocalLanuageStringParent("BaseURL_Help_CompatibleDVDDevices");
            return this.GetHelpPageFullUrl(baseUrl);
        }





        /// <summary>
        /// These four actions pass the table entry to ShellForWeb as it is, with no tracking query.
        /// </summary>
        public void ActionHomePage()
        {
            CGTCommon3.ShellForWeb(this.GetLocalLanuageStringParent("URL_HomePage"));
        }

        public void ActionFeedback()
        {
            CGTCommon3.ShellForWeb(this.GetLocalLanuageStringParent("URL_Feedback"));
        }

        public void ActionSupportEmail()
        {
            CGTCommon3.ShellForWeb(this.GetLocalLanuageStringParent("URL_SupportEmail"));
        }

        public void ActionContactQQ()
        {
            CGTCommon3.ShellForWeb(this.GetLocalLanuageStringParent("URL_ContactQQ"));
        }




        /// <summary>
        /// Always starts the query with '?', whatever the resource string already contains. Only
        /// object_id and product_group_id are added.
        /// </summary>
        public string GetShareMusicUrl(string oss_file_object_id, int product_group_id)
        {
           
            var share_url = this.GetLocalLanuageStringParent("BaseURL_ShareMusic");
            
            return string.Format("{0}?object_id={1}&product_group_id={2}", share_url, oss_file_object_id, product_group_id);
        }



        /// <summary>
        /// Builds the order link from the subclass's GetOrderBaseUrl. It adds the tracking query
        /// without product_id, unlike the product-page links.
        /// </summary>
        public string GetBuyNowFullUrl()
        {
            string baseUrl = this.GetOrderBaseUrl();
            // An empty base URL stops the method before any configuration file is read, and it
            // returns "".
            if (baseUrl.CompareTo("") == 0)
            {
                return "";
            }



            int source = this.GetConfigSource();
            string machine_code = this.GetConfigMachineCode();
            string gt_user_id = this.GetConfigGTUserID();
            string install_guid = this.GetConfigInstallGUID();
            string version_name = this.GetLocalVersionName();
            int version_code = this.GetLocalVersionCode();
            string version_code_str = string.Format("{0}", version_code);



            string full_url = "";


            // Same joining rule as the product-page builder: '&' when the base already has a
            // query, '?' otherwise.
            if (baseUrl.Contains("?"))
            {
                full_url = string.Format("{0}&from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}",
                    baseUrl, source, machine_code, gt_user_id, install_guid, version_name, version_code_str);
            }
            else
            {
                full_url = string.Format("{0}?from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}",
                    baseUrl, source, machine_code, gt_user_id, install_guid, version_name, version_code_str);
            }


            return full_url;
        }

        /// <summary>
        /// Builds the renew link from the subclass's GetRenewBaseUrl with the same seven tracking
        /// values as GetBuyNowFullUrl, and returns "" for an empty base.
        /// </summary>
        public string GetRenewFullUrl()
        {
            string baseUrl = this.GetRenewBaseUrl();
            if (baseUrl.CompareTo("") == 0)
            {
                return "";
            }

            int product_id = this.GetProductID();
            int source = this.GetConfigSource();
            string machine_code = this.GetConfigMachineCode();
            string gt_user_id = this.GetConfigGTUserID();
            string username = this.GetRegName();
            string regcode = CGTCommon3.UrlEncode( this.GetRegCode() );
            string install_guid = this.GetConfigInstallGUID();
            string version_name = this.GetLocalVersionName();
            int version_code = this.GetLocalVersionCode();
            string version_code_str = string.Format("{0}", version_code);


            string full_url = "";


            // Only source, machine code, user id, install GUID and version values are placed in
            // the link. The product, username and regcode values read above are not part of it.
            if (baseUrl.Contains("?"))
            {
                full_url = string.Format("{0}&from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}",
                    baseUrl,  source, machine_code, gt_user_id, install_guid, version_name, version_code_str);
            }
            else
            {
                full_url = string.Format("{0}?from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}",
                    baseUrl, source, machine_code, gt_user_id, install_guid, version_name, version_code_str);
            }


            return full_url;
        }






        /// <summary>
        /// Builds the payment link in two steps. The caller's product, username and token come
        /// first, then the tracking query.
        /// </summary>
        public string GetQRPayFullUrl(int product_id, int server_years, string request_token, string username)
        {
            string baseUrl = this.GetQRPayBaseUrl();
            // An empty BaseURL_QRPay entry returns "" before any file is read.
            if (baseUrl.CompareTo("") == 0)
            {
                return "";
            }
            
            int source = this.GetConfigSource();
            string machine_code = this.GetConfigMachineCode();
            string gt_user_id = this.GetConfigGTUserID();
           
            string install_guid = this.GetConfigInstallGUID();
            string version_name = this.GetLocalVersionName();
            int version_code = this.GetLocalVersionCode();
            string version_code_str = string.Format("{0}", version_code);

            
            string full_url = "";


            // The caller-supplied username and request_token are placed into the URL as given.
            if (baseUrl.Contains("?"))
            {
                full_url = string.Format("{0}&product_id={1}&username={2}&request_token={3}",
                    baseUrl, product_id, username, request_token);
            }
            else
            {
                full_url = string.Format("{0}?product_id={1}&username={2}&request_token={3}",
                    baseUrl, product_id, username, request_token);
            }
            string full_url2 = "";
            // After the first step, full_url contains '?', so the tracking values are joined with
            // '&'. With a base of "pay", the result is
            // "pay?product_id=...&request_token=...&from_app=1&...".
            if (full_url.Contains("?"))
            {
                full_url2= string.Format("{0}&from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}",
                    full_url, source, machine_code, gt_user_id, install_guid, version_name, version_code_str);
            }
            else
            {
                full_url2 = string.Format("{0}?from_app=1&source={1}&machine_code={2}&gt_user_id={3}&install_guid={4}&version_name={5}&version_code={6}",
                    full_url, source, machine_code, gt_user_id, install_guid, version_name, version_code_str);
            }



            return full_url2;
        }
    }
}
