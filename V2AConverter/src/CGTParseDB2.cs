/*
 * Supplies the fixed app ID, key, identifier and cache folder that the shared Parse client base
 * needs, and a server address read from a config file. It also builds the run-log records for the
 * start and end of a run from the shared app instance; the end record adds the run time.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using RendaVik;

namespace V2AConverter
{
    public class CGTParseDB2 : CGTParseDBParent
    {
        public const string PARSE_APP_ID = "V2AConverter";
        public const string PARSE_DOTNET_KEY = "V2AConverterDotNetKey";
        public const string PARSE_IDENTIFIER = "V2AConverter";
        public const string PARSE_DEFAULT_SERVER_URI = "https://parse.vendor-site.example/parse/";

        public static string CONFIG_APPNAME_PARSE = "parse";
        public static string CONFIG_KEYNAME_SERVER_URI = "server_uri";

        private static CGTParseDB2 _instance;

        /// <summary>
        /// Created on the first call and reused after that.
        /// </summary>
        public static CGTParseDB2 GetInstance()
        {
            if (_instance == null)
            {
                _instance = new CGTParseDB2();
            }
            return _instance;
        }

        /// <summary>
        /// The server address comes from config_app.ini ([parse] server_uri), so a run can point
        /// the program at another server.
        /// </summary>
        public override string GetParseServerUri()
        {
            // A new CGTIniFile is made on every call, so the file is read again each time and an
            // edited value applies from the next call. The built-in address goes to ReadString as
            // the fallback.
            CGTIniFile myFile = new CGTIniFile(CGTAppCommon2.GetInstance().GetAppConfigFileName());
            return myFile.ReadString(CONFIG_APPNAME_PARSE, CONFIG_KEYNAME_SERVER_URI, PARSE_DEFAULT_SERVER_URI);
        }

        public override string GetParseServerAppID()
        {
            return PARSE_APP_ID;
        }

        public override string GetParseServerDotNetKey()
        {
            return PARSE_DOTNET_KEY;
        }

        public override string GetParseIdentifier()
        {
            return PARSE_IDENTIFIER;
        }

        public override string GetParseCachePath()
        {
            return CGTAppCommon2.GetInstance().GetConfigPath();
        }

        /// <summary>
        /// Builds a new dictionary on each call from values read at that moment, including the
        /// registration name and code and whether IsRegister holds, so a caller may add keys to its
        /// copy.
        /// </summary>
        private Dictionary<string, object> GetRunLogParameters(string run_guid)
        {
            CGTAppCommon2 app = CGTAppCommon2.GetInstance();
            return new Dictionary<string, object>
            {
                { KEY_PRODUCTID, app.GetProductID() },
                { KEY_VERSIONNAME, app.GetLocalVersionName() },
                { KEY_VERSIONCODE, app.GetLocalVersionCode() },
                { KEY_MACHINE_NAME, app.GetConfigMachineName() },
                { KEY_MACHINE_CODE, app.GetConfigMachineCode() },
                { KEY_SOURCE, app.GetConfigSource() },
                { KEY_GT_USER_ID, app.GetConfigGTUserID() },
                { KEY_RUN_GUID, run_guid },
                { KEY_INSTALL_GUID, app.GetConfigInstallGUID() },
                { KEY_IS_REG, app.IsRegister() ? 1 : 0 },
                { KEY_REGISTRATION_NAME, app.GetRegName() },
                { KEY_REGISTRATION_CODE, app.GetRegCode() },
                { KEY_USERNAME, GetLoginUserUsername() }
            };
        }

        public async Task<bool> AddRunLogBeginAsync(string run_guid)
        {
            return await AddRunLogBeginParentAsync(GetRunLogParameters(run_guid));
        }

        public async Task<bool> AddRunLogEndAsync(string run_guid, long time_on_run)
        {
            Dictionary<string, object> parameters = GetRunLogParameters(run_guid);
            // Add throws if the key is already present, so KEY_TIMEONRUN must stay out of the
            // shared set built above.
            parameters.Add(KEY_TIMEONRUN, time_on_run);
            return await AddRunLogEndParentAsync(parameters);
        }
    }
}
