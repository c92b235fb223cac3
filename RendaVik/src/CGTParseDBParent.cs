/*
 * Talks to a Parse server for the application. The constructor builds a ParseClient from values a
 * subclass supplies and makes it ParseClient.Instance, and every other method goes through that
 * instance. Two kinds of call appear: collection queries read back with Get<T> for versions and
 * the sound catalogues, and cloud functions called with a parameter dictionary whose string reply
 * is parsed with JObject or JArray. Login state is the Parse current user, which the login methods
 * set and IsLogin and the GetLoginUser methods read. The voice changer status, ready and download
 * calls take the job_object_id that the add calls return.
 */
using GTCommonLib2;
using Newtonsoft.Json.Linq;
using Parse;
using Parse.Abstractions.Infrastructure;
using Parse.Infrastructure;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RendaVik
{
    /// <summary>
    /// Base for the cloud client. A subclass supplies the server address, keys, identifier and
    /// cache folder, and constructing it sets up the shared Parse client. Every call catches its
    /// own exceptions and reports failure through a result code, a default object, an empty list,
    /// false or null, never by throwing.
    /// </summary>
    public abstract class CGTParseDBParent
    {
        /// <summary>
        /// Cloud responses use 0 for success. Fields that are missing or that fail to parse are
        /// read as -1.
        /// </summary>
        public static int GT_RESULT_CODE_SUCCESS                           = 0;
        
        /// <summary>
        /// Collection names passed to GetQuery. Like every constant here they are mutable statics,
        /// so assigning one changes the name that every later call uses, from any instance.
        /// </summary>
        public static string KEY_COLLECT_VERSION                           = "Version";
        public static string KEY_COLLECT_DATASETSPEAKER                    = "DatasetSpeaker";

        /// <summary>
        /// Cloud function names passed to CallCloudCodeFunctionAsync. Each method below uses one of
        /// them, and the server must expose a function with exactly that name.
        /// </summary>
        public static string CLOUD_FUNCTION_NAME_HELLO                     = "hello";
        public static string CLOUD_FUNCTION_NAME_SOFT_REGISTER_VALIDATE    = "soft_register_validate";
        public static string CLOUD_FUNCTION_NAME_SOFT_UNREG                = "soft_unreg";
        public static string CLOUD_FUNCTION_NAME_SOFT_GETLASTLICENSE_PC    = "soft_getlastlicense_pc";
        public static string CLOUD_FUNCTION_NAME_SOFT_RUNLOG_BEGIN         = "soft_runlog_begin";
        public static string CLOUD_FUNCTION_NAME_SOFT_RUNLOG_END           = "soft_runlog_end";
        public static string CLOUD_FUNCTION_NAME_VOICE_CHANGER_GET_VOICE_SPEAKERS = "voice_changer_get_voice_speakers";
        public static string CLOUD_FUNCTION_NAME_VOICE_CHANGER_ADD_JOB_TO_QUEUE_TEXT_TO_VOICE = "voice_changer_add_job_to_queue_text_to_voice";
        public static string CLOUD_FUNCTION_NAME_VOICE_CHANGER_ADD_JOB_TO_QUEUE_VOICE_CLONE = "voice_changer_add_job_to_queue_voice_clone";
        public static string CLOUD_FUNCTION_NAME_VOICE_CHANGER_SET_JOB_STATUS_TO_READY = "voice_changer_set_job_status_to_ready";
        public static string CLOUD_FUNCTION_NAME_VOICE_CHANGER_GET_JOB_STATUS = "voice_changer_get_job_status";
        public static string CLOUD_FUNCTION_NAME_VOICE_CHANGER_GET_JOB_OUTPUT_FILE_DOWNLOAD_URL = "voice_changer_get_job_output_file_download_url";
        public static string CLOUD_FUNCTION_NAME_GET_WECHAT_USER_LOGIN_SESSION_CODE = "get_wechat_user_login_session_code";
        public static string CLOUD_FUNCTION_NAME_SEND_PHONE_VALIDATE_CODE_SMS_LOGIN = "send_phone_validate_code_sms_login";
        public static string CLOUD_FUNCTION_NAME_SMS_LOGIN = "sms_login";
        public static string CLOUD_FUNCTION_NAME_VOICE_CHANGER_GET_USER_JOBS = "voice_changer_get_user_jobs";
        public static string CLOUD_FUNCTION_NAME_GET_PRODUCT_GROUP_PRICE_INFO = "get_product_group_price_info";
        public static string CLOUD_FUNCTION_NAME_IS_ORDER_PAID_BY_REQUEST_TOKEN = "is_order_paid_by_request_token";
        public static string CLOUD_FUNCTION_NAME_VOICE_CHANGER_REFRESH_USER_JOB = "voice_changer_refresh_user_job";
        public static string CLOUD_FUNCTION_NAME_GET_USER_ALL_VALID_LICENSES = "get_user_all_valid_licenses";
        

        /// <summary>
        /// Field names for query rows and JSON replies. KEY_SORTID and KEY_SORT_ID hold the same
        /// string, as do KEY_DOWNLOADURL and KEY_DOWNLOAD_URL, so either spelling reads the same
        /// field.
        /// </summary>
        public static string KEY_UPDATEINFO                  = "update_info";
        public static string KEY_PRODUCTID                    = "product_id";
        public static string KEY_PRODUCT_NAME                = "product_name";
        public static string KEY_VERSIONNAME                 = "version_name";
        public static string KEY_VERSIONCODE                 = "version_code";
        public static string KEY_DOWNLOADURL                  = "download_url";
        public static string KEY_SORTID                      = "sort_id";
        public static string KEY_MACHINE_NAME                = "machine_name";
        public static string KEY_MACHINE_CODE                = "machine_code";
        public static string KEY_SOURCE                      = "source";

        public static string KEY_GT_USER_ID                  = "gt_user_id";
        public static string KEY_RUN_GUID                    = "run_guid";
        public static string KEY_INSTALL_GUID                = "install_guid";
        public static string KEY_IS_REG                      = "is_reg";
        public static string KEY_REGISTRATION_NAME           = "registration_name";
        public static string KEY_REGISTRATION_CODE           = "registration_code";
        public static string KEY_USERNAME                    = "username";
        public static string KEY_TIMEONRUN                   = "time_on_run";

        public static string KEY_COLLECT_SOUNDTRACK          = "SoundTrack";
        public static string KEY_COLLECT_SOUNDEFFECT         = "SoundEffect";
        public static string KEY_COLLECT_SOUNDTRACKCATELOG   = "SoundTrackCatelog";
        public static string KEY_COLLECT_SOUNDEFFECTCATELOG  = "SoundEffectCatelog";

        public static string KEY_NAME_GB                     = "name_gb";
        public static string KEY_NAME_EN                     = "name_en";
        public static string KEY_PARENT                      = "parent";

        public static string KEY_IS_DISPLAY_GB               = "is_display_gb";
        public static string KEY_IS_DISPLAY_EN               = "is_display_en";
        public static string KEY_FILENAME                    = "filename";
        public static string KEY_ORIGINAL_FILENAME           = "original_filename";
        public static string KEY_FILE_LENGTH                 = "file_length";
        public static string KEY_IMAGE_FILENAME              = "image_filename";
        public static string KEY_PATH                        = "path";
        public static string KEY_CATELOG                     = "catelog";
        public static string KEY_COPYRIGHT                   = "copyright";

        public static string KEY_SPEAKER_ID                      = "speaker_id";
        public static string KEY_SPEAKER_NAME                    = "speaker_name";
        public static string KEY_SPEAKER_ALIYUN_VOICE            = "speaker_aliyun_voice";
        public static string KEY_SPEAKER_AZURE_VOICE             = "speaker_azure_voice";
        public static string KEY_IS_VALID                        = "is_valid";
        public static string KEY_SPEAKER_CHANNEL_ID              = "speaker_channel_id";
        public static string KEY_IS_DISPLAY                      = "is_display";
        public static string KEY_DEMO                            = "demo";

        public static string KEY_UPLOAD_URL                      = "upload_url";
        public static string KEY_JOB_OBJECT_ID                   = "job_object_id";
        public static string KEY_USER_OBJECT_ID                  = "user_object_id";
        public static string KEY_CREATE_TIMESTAMP                = "create_timestamp";
        public static string KEY_EXECUTE_TIMESTAMP               = "execute_timestamp";
        public static string KEY_LOCAL_FILENAME                  = "local_filename";
        public static string KEY_PRIORITY                        = "priority";
        public static string KEY_RESULT_CODE                     = "result_code";
        public static string KEY_RESULT_MESSAGE                  = "result_message";
        public static string KEY_INPUT_TEXT                      = "input_text";
        public static string KEY_SORT_ID                         = "sort_id";
        public static string KEY_LANGUAGE_CODE                   = "language_code";
        public static string KEY_SPEAKER_CATALOG_ID              = "speaker_catalog_id";
        public static string KEY_SPEAKER_CATALOG_NAME            = "speaker_catalog_name";
        public static string KEY_INPUT_AUDIO_DURATION            = "input_audio_duration";
        public static string KEY_JOB_MODE                        = "job_mode";
        public static string KEY_QUEUE_POSITION                  = "queue_position";
        public static string KEY_TOTAL_COUNT                     = "total_count";
        public static string KEY_FORMAT                          = "format";
        public static string KEY_SAMPLE_RATE                     = "sample_rate";
        public static string KEY_INPUT_OSS_FILE_OBJECT_ID        = "input_oss_file_object_id";
        public static string KEY_OUTPUT_OSS_FILE_OBJECT_ID       = "output_oss_file_object_id";
        public static string KEY_OSS_NAME                        = "oss_name";
        public static string KEY_EXPIRATION_TIMESTAMP            = "expiration_timestamp";
        public static string KEY_IS_DELETED                      = "is_deleted";
        public static string KEY_PROJECT_NAME                    = "project_name";
        public static string KEY_USER_MOBILEPHONE                = "user_mobilephone";
        public static string KEY_EMAIL2                          = "email2";
        public static string KEY_REAL_NAME                       = "real_name";
        public static string KEY_STATUS                          = "status";
        public static string KEY_DOWNLOAD_URL                     = "download_url";

        public static string KEY_REQUEST_TOKEN                   = "request_token";
        public static string KEY_SESSION_TOKEN                   = "session_token";
        public static string KEY_PHONENUMBER                     = "phone_number";
        public static string KEY_VALIDATECODE                    = "validate_code";
        public static string KEY_JOBS                            = "jobs";
        public static string KEY_OBJECT_ID                       = "object_id";
        public static string KEY_RESULT_MESSAGE_GATEWAY          = "result_message_gateway";
        /// <summary>
        /// KEY_RESULT is shared by three different reply shapes: an array of licences, a boolean
        /// for the paid check, and a single job object for the refresh call.
        /// </summary>
        public static string KEY_PRODUCTGROUP_ID = "product_group_id";
        public static string KEY_PRODUCT_PRICES = "product_prices";
        public static string KEY_PRODUCT_PRICE_NAME = "product_price_name";
        public static string KEY_PRODUCT_PRICE_REVENUE = "product_price_revenue";
        public static string KEY_PRODUCTS = "products";
        public static string KEY_SERVICEYEARS = "service_years";
        public static string KEY_RESULT = "result";
        public static string KEY_PURCHASE_TIMESTAMP = "purchase_timestamp";
        public static string KEY_SERVICE_DAYS = "service_days";


        /// <summary>
        /// Subclass settings, each read once by the constructor. Whatever they return afterwards
        /// has no effect on the client already published.
        /// </summary>
        public abstract string GetParseServerUri();
        public abstract string GetParseServerAppID();
        public abstract string GetParseServerDotNetKey();
        public abstract string GetParseIdentifier();
        public abstract string GetParseCachePath();


        /// <summary>
        /// 设置Parse服务器地址和appKey
        /// </summary>
        public CGTParseDBParent()
        {
            string parse_appURL = "";
            string parse_appKey = "";
            string parse_AppIdentifier = "";

            // These abstract getters run from the base constructor, before any derived constructor
            // body. Overrides must therefore return values that do not depend on fields the
            // derived constructor sets.
            parse_appURL = GetParseServerUri();
            // The application ID is passed to ParseClient separately from the server URI and the
            // key.
            string strAppID = GetParseServerAppID();
            parse_appKey = GetParseServerDotNetKey();
            parse_AppIdentifier = GetParseIdentifier();

            // The cache path is a plain concatenation, so GetParseCachePath must end with a
            // directory separator. For example "C:\data\" with identifier "app" gives
            // "C:\data\app_parse.cache".
            string strCachePath = GetParseCachePath() + parse_AppIdentifier + "_parse.cache";


            // 明确构建新的管道，设置我们所需的服务
            var hub = new LateInitializedMutableServiceHub();

            // Exactly two mutators: metadata that identifies the host to the server, and a fixed
            // cache file so the logged-in user is stored at a known path instead of a default
            // location.
            var mutators = new IServiceHubMutator[2]
            {
                new MetadataMutator
                {
                    // Reports the OS version string and the local time zone's standard name, which
                    // stays the same through daylight saving.
                    EnvironmentData     = new EnvironmentData
                    {
                        OSVersion       = Environment.OSVersion.VersionString,
                        Platform        = "Windows",
                        TimeZone        = TimeZoneInfo.Local.StandardName
                    },
                    HostManifestData    = new HostManifestData
                    {
                        Name            = "ZALRANIX",
                        Identifier      = parse_AppIdentifier,
                        ShortVersion    = "1.0.0",
                        Version         = "1.0.0"
                    }
                },
                new AbsoluteCacheLocationMutator()
                {
                    CustomAbsoluteCacheFilePath = strCachePath
                }
            };


            // ParseClient takes the application ID first, then the server URI, then the key.
            // Swapping two of the getters would send a key where the address belongs.
            var client_ = new ParseClient(strAppID,
                                          parse_appURL,
                                          parse_appKey,
                                          hub,
                                          mutators);
            // Publicize makes this client ParseClient.Instance. Every method below reaches the
            // server through that static instance, so the last instance constructed serves all
            // calls.
            client_.Publicize();
        }

        /// <summary>
        /// Fetches product 1's latest version and discards it. GetLastVersionAsync never throws, so
        /// this completes with 0 whether or not the server answered.
        /// </summary>
        public async Task<int> Test()
        {
            CGTVersion objVersion = null;
            objVersion = await GetLastVersionAsync(1);

            return 0;
        }

        /// <summary>
        /// Returns the newest version by version_code for the product. If nothing matches or any
        /// error occurs, the caller gets an empty CGTVersion with default fields, never null, so it
        /// must inspect the fields to tell a real result from a failure.
        /// </summary>
        public async Task<CGTVersion> GetLastVersionAsync(int product_id)
        {
            // Created before the try so the catch path returns it as constructed, with "" strings
            // and 0 numbers.
            CGTVersion gtVersion = new CGTVersion();
            try
            {
                // FirstAsync throws when no row matches, and the catch below absorbs that. The
                // null check that follows is therefore only a second guard.
                var versions = await ParseClient.Instance.GetQuery(KEY_COLLECT_VERSION)
                                                         .WhereEqualTo(KEY_PRODUCTID, product_id)
                                                         .OrderByDescending(KEY_VERSIONCODE)
                                                         .FirstAsync();
                if (versions != null)
                {
                    // Get<T> throws on a missing column, so fields are filled in order until the
                    // first absent one. For example, a row without download_url returns
                    // update_info, product_id, version_name and version_code filled, with
                    // download_url "" and sort_id 0.
                    gtVersion.update_info = versions.Get<string>(KEY_UPDATEINFO);
                    gtVersion.product_id = versions.Get<int>(KEY_PRODUCTID);
                    gtVersion.version_name = versions.Get<string>(KEY_VERSIONNAME);
                    gtVersion.version_code = versions.Get<int>(KEY_VERSIONCODE);
                    gtVersion.download_url = versions.Get<string>(KEY_DOWNLOADURL);
                    gtVersion.sort_id = versions.Get<int>(KEY_SORTID);
                }
            }
            catch (Exception ee)
            {
            }

            // The same object is returned on success, on no match and on error.
            return gtVersion;
        }

        /// <summary>
        /// Sends the registration details for server validation. ResultCode stays -1 if the call or
        /// the JSON parse fails, and the exception text goes into message. Any field missing from
        /// the reply becomes "" so callers never see null.
        /// </summary>
        public async Task<CGTOnlineValidateResponse> OnlineValidateAsync(CGTOnlineValidateRequest request, bool is_save_to_history)
        {
            CGTOnlineValidateResponse response = new CGTOnlineValidateResponse();

            // The failure code is set before any work, so a request that never reaches the server
            // is already marked -1.
            response.ResultCode = -1;
            response.message = "";
            Dictionary<string, object> param = new Dictionary<string, object>();
            // Numeric fields are sent as strings. The server receives text for these keys, not
            // numbers.
            param.Add("protocol_version", request.protocol_version.ToString());
            param.Add("product_id", request.product_id.ToString());
            param.Add("product_revision", request.product_revision.ToString());
            param.Add("reg_user", request.reg_user);
            param.Add("reg_code", request.reg_code);
            param.Add("machine_code", request.machine_code);
            param.Add("machine_name", request.machine_name);
            // Only the string "1" is sent to skip history. When history is wanted the key is left
            // out entirely rather than sent as "0".
            if (is_save_to_history == false)
            {
                param.Add("donot_save_to_history", "1");
            }

            try
            {
                // The cloud function hands back JSON as a string, which is parsed here rather than
                // decoded by the Parse client.
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_SOFT_REGISTER_VALIDATE, param);
                JObject json = JObject.Parse(strJson);
                // A ResultCode that cannot convert to int throws and lands in the catch, giving -1
                // with the exception text.
                int ResultCode = (int)(json.Value<int?>("ResultCode") ?? -1);
                string message = json.Value<string>("message") ?? "";
                string rsa = json.Value<string>("rsa") ?? "";
                string reg_user = json.Value<string>("reg_user") ?? "";
                string reg_code = json.Value<string>("reg_code") ?? "";
                string machine_code = json.Value<string>("machine_code") ?? "";
                string tick = json.Value<string>("tick") ?? "";

                // All fields are parsed into locals and copied only after every read succeeds, so
                // an exception never leaves a response with some server fields set and others not.
                response.ResultCode = ResultCode;
                response.message = message;
                response.rsa = rsa;
                response.reg_user = reg_user;
                response.reg_code = reg_code;
                response.machine_code = machine_code;
                response.tick = tick;

                return response;
            }
            catch (Exception ee)
            {
                // Only ResultCode and message are set on failure. rsa, reg_user and the rest keep
                // whatever the response object was constructed with.
                response.ResultCode = -1;
                response.message = ee.Message;
                return response;
            }
        }

        /// <summary>
        /// Same failure convention as validation: -1 plus the exception message.
        /// </summary>
        public async Task<CGTUnRegResponse> OnlineUnRegAsync(CGTUnRegRequest request)
        {
            CGTUnRegResponse response = new CGTUnRegResponse();

            response.ResultCode = -1;
            response.message = "";
            Dictionary<string, object> param = new Dictionary<string, object>();
            // Same seven parameters as validation, with numbers converted to strings, but this
            // call has no history flag.
            param.Add("protocol_version", request.protocol_version.ToString());
            param.Add("product_id", request.product_id.ToString());
            param.Add("product_revision", request.product_revision.ToString());
            param.Add("reg_user", request.reg_user);
            param.Add("reg_code", request.reg_code);
            param.Add("machine_code", request.machine_code);
            param.Add("machine_name", request.machine_name);

            try
            {
                string strResult = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_SOFT_UNREG, param);
                JObject json = JObject.Parse(strResult);
                // Only ResultCode and message are read from this reply, and any other fields it
                // carries are ignored.
                int ResultCode = (int)(json.Value<int?>("ResultCode") ?? -1);
                string message = json.Value<string>("message") ?? "";

                response.ResultCode = ResultCode;
                response.message = message;

                return response;
            }
            catch (Exception ee)
            {
                response.ResultCode = -1;
                response.message = ee.Message;
                return response;
            }
        }

        /// <summary>
        /// The reply carries a licence for this machine. active_product_id defaults to 0 when the
        /// server leaves it out, not to -1.
        /// </summary>
        public async Task<CGTOnlineRefreshLicenseResponse> GetLastLicensePCAsync(CGTOnlineRefreshLicenseRequest request, bool is_save_to_history)
        {
            CGTOnlineRefreshLicenseResponse response = new CGTOnlineRefreshLicenseResponse();

            response.ResultCode = -1;
            response.message = "";
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("protocol_version", request.protocol_version.ToString());
            param.Add("product_id", request.product_id.ToString());
            param.Add("product_revision", request.product_revision.ToString());
            param.Add("machine_code", request.machine_code);
            param.Add("machine_name", request.machine_name);
            // product_group_id, user_token and username are added as given, without the ToString
            // conversion applied to the three numeric fields above.
            param.Add("product_group_id", request.product_group_id);
            param.Add("user_token", request.user_token);
            param.Add("username", request.username);
            if (is_save_to_history == false)
            {
                param.Add("donot_save_to_history", "1");
            }

            try
            {
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_SOFT_GETLASTLICENSE_PC, param);
                JObject json = JObject.Parse(strJson);
                int ResultCode = (int)(json.Value<int?>("ResultCode") ?? -1);
                string message = json.Value<string>("message") ?? "";
                // Unlike validation, reg_user and reg_code are neither sent nor read back. This
                // reply supplies rsa, machine_code, tick and active_product_id instead.
                string rsa = json.Value<string>("rsa") ?? "";
                string machine_code = json.Value<string>("machine_code") ?? "";
                string tick = json.Value<string>("tick") ?? "";
                int active_product_id = (int)(json.Value<int?>("active_product_id") ?? 0);

                response.ResultCode = ResultCode;
                response.message = message;
                response.rsa = rsa;
                response.machine_code = machine_code;
                response.tick = tick;
                response.active_product_id = active_product_id;

                return response;
            }
            catch (Exception ee)
            {
                response.ResultCode = -1;
                response.message = ee.Message;
                return response;
            }
        }

        /// <summary>
        /// True only when the server answers ResultCode 0. A network error, bad JSON or any other
        /// code gives false.
        /// </summary>
        public async Task<bool> AddRunLogBeginParentAsync(Dictionary<string, object> dictParameters)
        {
            try
            {
                // dictParameters is forwarded unchanged, so the caller decides every key that is
                // sent and nothing is added here.
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_SOFT_RUNLOG_BEGIN, dictParameters);
                // A null reply becomes "", which JObject.Parse rejects by throwing, so it ends in
                // false like other errors.
                JObject json = JObject.Parse(strJson ?? "");
                // A missing ResultCode becomes -1, so it returns false in the same way as an
                // explicit failure code.
                int ResultCode = json.Value<int?>("ResultCode") ?? -1;
                if (ResultCode == GT_RESULT_CODE_SUCCESS) return true;
                return false;
            }
            catch(Exception ee)
            {
                return false;
            }
        }

        public async Task<bool> AddRunLogEndParentAsync(Dictionary<string, object> dictParameters)
        {
            try
            {
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_SOFT_RUNLOG_END, dictParameters);
                // Here a null reply goes straight to JObject.Parse. Whatever that throws is
                // caught, and the call returns false, the same outcome as the begin call's
                // empty-string path.
                JObject json = JObject.Parse(strJson);
                int ResultCode = json.Value<int?>("ResultCode") ?? -1;
                if (ResultCode == GT_RESULT_CODE_SUCCESS) return true;
                return false;
            }
            catch (Exception ee)
            {
                return false;
            }
        }





        /// <summary>
        /// Lists products in a group together with their price tiers. Any error, a non-zero
        /// result_code or a missing products array gives an empty list.
        /// </summary>
        public async Task<List<CGTProductGroupPriceInfo>> GetProductGroupPriceInfo(int product_group_id)
        {
            // Created up front so every exit, the catch included, returns a list and never null.
            List<CGTProductGroupPriceInfo> rets = new List<CGTProductGroupPriceInfo>();

            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                // product_group_id is sent as a number, not turned into a string as the
                // registration calls do with their numeric fields.
                paramters.Add(KEY_PRODUCTGROUP_ID, product_group_id);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_GET_PRODUCT_GROUP_PRICE_INFO, paramters);

                JObject json = JObject.Parse(strJson);
                // A missing result_code reads as -1. That skips product parsing and falls through
                // to the empty list.
                int result_code = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                string result_message = json.Value<string>(KEY_RESULT_MESSAGE);
                if (result_code == GT_RESULT_CODE_SUCCESS)
                {
                    // A success reply without products returns the same empty list as a failure,
                    // so the result alone cannot tell the two apart.
                    JArray products = json.Value<JArray>(KEY_PRODUCTS);
                    if (products == null)
                    {
                        return rets;
                    }
                    for (int i = 0; i < products.Count; i++)
                    {
                        // The cast throws if an element is not an object. That abandons the whole
                        // loop and returns whatever products were added before it.
                        JObject obj = (JObject)products[i];
                        CGTProductGroupPriceInfo item = new CGTProductGroupPriceInfo();
                        item.product_id = obj.Value<int>(KEY_PRODUCTID);
                        // product_name falls back to "" so a returned item never carries a null
                        // name.
                        item.product_name = obj.Value<string>(KEY_PRODUCT_NAME) ?? "";
                        JArray product_prices = obj.Value<JArray>(KEY_PRODUCT_PRICES);
                        // A product whose product_prices array is missing is left out of the
                        // result entirely. A product with an empty array is still added, with no
                        // prices.
                        if (product_prices != null)
                        {
                            for (int j = 0; j < product_prices.Count; j++)
                            {
                                JObject price = (JObject)product_prices[j];
                                CGTProdcutPrice product_price = new CGTProdcutPrice();
                                product_price.product_price_name = price.Value<string>(KEY_PRODUCT_PRICE_NAME) ?? "";
                                // Revenue is read as a float and the years come from the
                                // service_years key. For example, a price of 9.5 for 1 year in the
                                // reply gives product_price_revenue 9.5 and services_years 1, and
                                // prices keep the order of the reply array.
                                product_price.product_price_revenue = price.Value<float>(KEY_PRODUCT_PRICE_REVENUE);
                                product_price.services_years = price.Value<int>(KEY_SERVICEYEARS);
                                item.product_prices.Add(product_price);
                            }
                            rets.Add(item);
                        }
                    }
                    return rets;
                }
            }
            catch (Exception ee)
            {
            }
            return rets;
        }


        /// <summary>
        /// False for unpaid, unknown, error or a non-zero result_code. Only a server result of true
        /// gives true.
        /// </summary>
        public async Task<bool> IsOrderPaidByRequestToken(string request_token)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                // The token goes under request_token, the same key that the session-token request
                // call uses for its argument.
                paramters.Add(KEY_REQUEST_TOKEN, request_token);

                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_IS_ORDER_PAID_BY_REQUEST_TOKEN, paramters);
                JObject json = JObject.Parse(strJson);
                int result_code = (int)(json.Value<int?>(KEY_RESULT_CODE) ?? -1);
                string result_message = json.Value<string>(KEY_RESULT_MESSAGE);
                // The literal 0 equals GT_RESULT_CODE_SUCCESS. A non-zero code skips to the final
                // false without reading result.
                if (result_code == 0)
                {
                    bool? is_paid = json.Value<bool?>(KEY_RESULT);
                    return is_paid == null ? false : is_paid.Value;
                }
            }
            catch (Exception ee)
            {
            }
            return false;
        }

        /// <summary>
        /// Licences come from the "result" array. obj.Value&lt;int&gt; on a missing key throws,
        /// which stops the loop and keeps the licences already collected.
        /// </summary>
        public async Task<List<CGTLicense>> GetUserAllValidLicenses(int product_group_id)
        {
            List<CGTLicense> rets = new List<CGTLicense>();

            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                // Sent as a number under product_group_id, the same way the price call sends it.
                paramters.Add(KEY_PRODUCTGROUP_ID, product_group_id);

                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_GET_USER_ALL_VALID_LICENSES, paramters);
                JObject json = JObject.Parse(strJson);
                int result_code = (int)(json.Value<int?>(KEY_RESULT_CODE) ?? -1);
                string result_message = json.Value<string>(KEY_RESULT_MESSAGE);
                if (result_code == 0)
                {
                    // The licences sit in an array under result, not under products as in the
                    // price reply.
                    JArray products = json.Value<JArray>(KEY_RESULT);
                    if (products == null)
                    {
                        return rets;
                    }
                    for (int i = 0; i < products.Count; i++)
                    {
                        JObject obj = (JObject)products[i];
                        // The cast above yields null for a JSON null element, and such elements
                        // are skipped.
                        if (obj != null)
                        {
                            CGTLicense item = new CGTLicense();
                            // The id comes from object_id and falls back to "". The numeric fields
                            // have no such fallback, which is why a bad value there throws.
                            item.id = obj.Value<string>(KEY_OBJECT_ID) ?? "";
                            item.product_id = obj.Value<int>(KEY_PRODUCTID);
                            item.product_group_id = obj.Value<int>(KEY_PRODUCTGROUP_ID);
                            item.purchase_timestamp = obj.Value<long>(KEY_PURCHASE_TIMESTAMP);
                            item.expiration_timestamp = obj.Value<long>(KEY_EXPIRATION_TIMESTAMP);
                            item.status = obj.Value<int>(KEY_STATUS);
                            item.service_days = obj.Value<int>(KEY_SERVICE_DAYS);

                            // No filtering by status or expiration happens here. Every non-null
                            // object in the array is returned, in reply order.
                            rets.Add(item);
                        }
                    }
                    return rets;
                }
            }
            catch (Exception ee)
            {
            }
            return rets;
        }


        /// <summary>
        /// Picks the licence with the latest expiration. Ties keep the earlier entry, because the
        /// comparison is strict. Licences whose expiration is 0 or less are never chosen, so an
        /// empty list or only such licences gives null. For example, expirations {0, 500, 500}
        /// return the second licence.
        /// </summary>
        public async Task<CGTLicense> GetUserLastOneValidLicense(int product_group_id)
        {
            // A failed fetch also yields an empty list, so a null result does not distinguish an
            // error from having no licences.
            List<CGTLicense> lst = await GetUserAllValidLicenses(product_group_id);
            int target_index = -1;
            // Starting the running maximum at 0 is what excludes non-positive expirations. The
            // variable then holds the best value seen so far.
            long expiration_timestamp = 0;
            for (int i = 0; i < lst.Count; i++)
            {
                long ts = lst[i].expiration_timestamp;
                if (ts > expiration_timestamp)
                {
                    expiration_timestamp = ts;
                    target_index = i;
                }
            }
            // target_index stays -1 only when no licence beat 0.
            if (target_index == -1) return null;
            return lst[target_index];
        }
        #region 音效素材函数
        /// <summary>
        /// Lists one level of sound effect categories ordered by sort_id. A caller walks the tree
        /// by passing a returned objectId back in as parentObjectId. No Limit is applied here,
        /// unlike the item listings.
        /// </summary>
        public async Task<List<CGTSoundEffectCatelog>> GetSoundEffectCatelogAsync(string parentObjectId)
        {
            List<CGTSoundEffectCatelog> lstGTSoundEffectCatelog = new List<CGTSoundEffectCatelog>();

            try
            {
                var query = ParseClient.Instance.GetQuery(KEY_COLLECT_SOUNDEFFECTCATELOG);
                // A null parent lists the root categories, meaning those whose parent field is
                // unset.
                if (parentObjectId == null)
                {
                    query = query.WhereEqualTo(KEY_PARENT, null);
                }
                else
                {
                    // The parent row is fetched first so the query can compare against the object
                    // itself. An unknown id makes GetAsync throw, which ends with an empty list.
                    var parentObj = await ParseClient.Instance.GetQuery(KEY_COLLECT_SOUNDEFFECTCATELOG).GetAsync(parentObjectId);
                    query = query.WhereEqualTo(KEY_PARENT, parentObj);
                }
                // Ordering is applied after the parent filter and is shared by the root and child
                // cases.
                query = query.OrderBy(KEY_SORTID);

                var SoundEffectCatelogs = await query.FindAsync();

                foreach (var SoundEffectCatelog in SoundEffectCatelogs)
                {
                    CGTSoundEffectCatelog item_cat = new CGTSoundEffectCatelog();
                    item_cat.objectId = SoundEffectCatelog.ObjectId;
                    // A category row missing name_en or name_gb makes Get<string> throw, which
                    // ends the loop and keeps only the categories read before it.
                    item_cat.name_en = SoundEffectCatelog.Get<string>(KEY_NAME_EN);
                    item_cat.name_gb = SoundEffectCatelog.Get<string>(KEY_NAME_GB);
                    // Categories record the requested parent id, as soundtrack categories below do.
                    item_cat.parent = parentObjectId;

                    lstGTSoundEffectCatelog.Add(item_cat);

                }
            }
            catch (Exception ee)
            {
            }


            return lstGTSoundEffectCatelog;
        }


        #endregion
        #region 配乐素材函数
        /// <summary>
        /// 获取配乐目录树
        /// </summary>
        /// <param name="parentObjectId"></param>
        /// <returns></returns>
        public async Task<List<CGTSoundTrackCatelog>> GetSoundTrackCatelogAsync(string parentObjectId)
        {
            // Same steps as the sound effect category listing, run against the soundtrack category
            // collection. The parent id must belong to that collection, because it is fetched from
            // there.
            List<CGTSoundTrackCatelog> lstGTSoundTrackCatelog = new List<CGTSoundTrackCatelog>();

            try
            {
                var query = ParseClient.Instance.GetQuery(KEY_COLLECT_SOUNDTRACKCATELOG);
                if (parentObjectId == null)
                {
                    query = query.WhereEqualTo(KEY_PARENT, null);
                }
                else
                {
                    var parentObj = await ParseClient.Instance.GetQuery(KEY_COLLECT_SOUNDTRACKCATELOG).GetAsync(parentObjectId);
                    query = query.WhereEqualTo(KEY_PARENT, parentObj);
                }
                query = query.OrderBy(KEY_SORTID);

                var SoundTrackCatelogs = await query.FindAsync();

                foreach (var SoundTrackCatelog in SoundTrackCatelogs)
                {
                    CGTSoundTrackCatelog item_cat = new CGTSoundTrackCatelog();
                    item_cat.objectId = SoundTrackCatelog.ObjectId;
                    item_cat.name_en = SoundTrackCatelog.Get<string>(KEY_NAME_EN);
                    item_cat.name_gb = SoundTrackCatelog.Get<string>(KEY_NAME_GB);
                    // With a null parentObjectId, root categories carry a null parent.
                    item_cat.parent = parentObjectId;

                    lstGTSoundTrackCatelog.Add(item_cat);

                }
            }
            catch (Exception ee)
            {
            }


            return lstGTSoundTrackCatelog;
        }

        /// <summary>
        /// 中文音效列表
        /// </summary>
        /// <param name="strCatelogObjectId"></param>
        public async Task<List<CGTSoundEffect>> GetSoundEffectAsync(string strCatelogObjectId)
        {
            List<CGTSoundEffect> lstGTSoundEffect = new List<CGTSoundEffect>();

            // A null category returns an empty list without calling the server.
            if (strCatelogObjectId == null) return lstGTSoundEffect;
            try
            {
                // Results are capped at 200 items ordered by sort_id, so larger categories are cut
                // short with no paging.
                var query = ParseClient.Instance.GetQuery(KEY_COLLECT_SOUNDEFFECT);
                // The category is looked up in the sound effect category collection. A soundtrack
                // category id, or any unknown id, makes GetAsync throw and gives an empty list.
                var catelogObj = await ParseClient.Instance.GetQuery(KEY_COLLECT_SOUNDEFFECTCATELOG).GetAsync(strCatelogObjectId);
                // The filter compares the catelog column with the fetched category row itself, not
                // with its id string.
                query = query.WhereEqualTo(KEY_CATELOG, catelogObj);
                query = query.Limit(200);
                query = query.OrderBy(KEY_SORTID);
                var SoundEffectS = await query.FindAsync();

                foreach (var SoundEffect in SoundEffectS)
                {
                    CGTSoundEffect item = new CGTSoundEffect();
                    item.objectId = SoundEffect.ObjectId;
                    item.name_en = SoundEffect.Get<string>(KEY_NAME_EN);
                    item.name_gb = SoundEffect.Get<string>(KEY_NAME_GB);
                    // The display flags are copied unchanged. No filtering on them happens here,
                    // so every row the query returns is listed whatever their value.
                    item.is_display_en = SoundEffect.Get<int>(KEY_IS_DISPLAY_EN);
                    item.is_display_gb = SoundEffect.Get<int>( KEY_IS_DISPLAY_GB);
                    item.filename = SoundEffect.Get<string>(KEY_FILENAME);
                    item.original_filename = SoundEffect.Get<string>(KEY_ORIGINAL_FILENAME);
                    // Get<T> throws on any missing field. One incomplete row therefore stops the
                    // loop, and only the items read before it are returned.
                    item.file_length = SoundEffect.Get<double>(KEY_FILE_LENGTH);
                    item.image_filename = SoundEffect.Get<string>(KEY_IMAGE_FILENAME);
                    item.path = SoundEffect.Get<string>(KEY_PATH);
                    // catelog is set to the requested id, not read from the row, so every item in
                    // one result carries the same value.
                    item.catelog = strCatelogObjectId;
                    item.copyright = SoundEffect.Get<string>(KEY_COPYRIGHT);
                    item.source = SoundEffect.Get<string>(KEY_SOURCE);
                    lstGTSoundEffect.Add(item);
                }
            }
            catch (Exception ee)
            {

            }

            return lstGTSoundEffect;
        }

        /// <summary>
        /// 中文配乐列表
        /// </summary>
        /// <param name="strCatelogObjectId"></param>
        public async Task<List<CGTSoundTrack>> GetSoundTrackAsync(string strCatelogObjectId)
        {
            List<CGTSoundTrack> lstGTSoundTrack = new List<CGTSoundTrack>();

            if (strCatelogObjectId == null) return lstGTSoundTrack;
            try
            {
                // Same 200-item cap and ordering as the sound effect listing.
                var query = ParseClient.Instance.GetQuery(KEY_COLLECT_SOUNDTRACK);
                // The lookup uses the soundtrack category collection, so a sound effect category
                // id makes GetAsync throw and gives an empty list.
                var catelogObj = await ParseClient.Instance.GetQuery(KEY_COLLECT_SOUNDTRACKCATELOG).GetAsync(strCatelogObjectId);
                query = query.WhereEqualTo(KEY_CATELOG, catelogObj);
                query = query.Limit(200);
                query = query.OrderBy(KEY_SORTID);
                var SoundTrackS = await query.FindAsync();

                foreach (var SoundTrack in SoundTrackS)
                {
                    CGTSoundTrack item = new CGTSoundTrack();
                    item.objectId = SoundTrack.ObjectId;
                    item.name_en = SoundTrack.Get<string>(KEY_NAME_EN);
                    item.name_gb = SoundTrack.Get<string>(KEY_NAME_GB);
                    item.is_display_en = SoundTrack.Get<int>(KEY_IS_DISPLAY_EN);
                    item.is_display_gb = SoundTrack.Get<int>(KEY_IS_DISPLAY_GB);
                    item.filename = SoundTrack.Get<string>(KEY_FILENAME);
                    item.original_filename = SoundTrack.Get<string>(KEY_ORIGINAL_FILENAME);
                    // As in the sound effect listing, a row missing any of these fields throws
                    // from Get<T> and ends the listing with the items read before it.
                    item.file_length = SoundTrack.Get<double>(KEY_FILE_LENGTH);
                    item.image_filename = SoundTrack.Get<string>(KEY_IMAGE_FILENAME);
                    item.path = SoundTrack.Get<string>(KEY_PATH);
                    item.catelog = strCatelogObjectId;
                    item.copyright = SoundTrack.Get<string>(KEY_COPYRIGHT);
                    item.source= SoundTrack.Get<string>(KEY_SOURCE);
                    lstGTSoundTrack.Add(item);
                }
            }
            catch (Exception ee)
            {

            }

            return lstGTSoundTrack;
        }
        #endregion
        #region 用户函数
        /// <summary>
        /// A login is stored in the Parse current user. Any exception, such as wrong credentials,
        /// gives false.
        /// </summary>
        public async Task<bool> UserLoginAsync(string strUsername, string strPassword)
        {
            try
            {
                // On success the Parse client makes this user current, and IsLogin and the
                // GetLoginUser methods read that state.
                ParseUser result = await ParseClient.Instance.LogInAsync(strUsername, strPassword);
                // A null result is treated the same as a thrown login error.
                if (result == null) return false;
            }
            catch (Exception ee)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Always returns true, even if logging out failed.
        /// </summary>
        public async Task<bool> UserLogoutAsync()
        {
            try
            {
                // Any failure is swallowed, so the caller cannot learn here whether the current
                // user was cleared. IsLogin can be used to check.
                await ParseClient.Instance.LogOutAsync();
            }
            catch (Exception ee)
            {
            }
            return true;
        }

        /// <summary>
        /// 判断是否登陆
        /// </summary>
        /// <returns></returns>
        public bool IsLogin()
        {
            bool bResult = false;
            try
            {
                // An exception while reading the current user leaves bResult false, so errors
                // count as not logged in.
                if (ParseClient.Instance.GetCurrentUser() != null)
                {
                    return true;
                }
                else
                {
                    return false; //当前没有缓存的用户
                }
            }
            catch (Exception)
            {
            }
            return bResult;
        }

        public string GetLoginUserUsername()
        {
            try
            {
                // Returns "" both when nobody is logged in and on error, so "" cannot tell those
                // apart.
                if (ParseClient.Instance.GetCurrentUser() != null)
                {
                    return ParseClient.Instance.GetCurrentUser().Username;
                }
                else return "";
            }
            catch (Exception)
            {
            }
            return "";
        }

        public string GetLoginUserSessionToken()
        {
            try
            {
                if (ParseClient.Instance.GetCurrentUser() != null)
                {
                    // This token can be passed to LoginUserUseSessionTokenAsync to restore the
                    // same login later.
                    return ParseClient.Instance.GetCurrentUser().SessionToken;
                }
                else return "";
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Returns an empty info object when no user is logged in or reading fails. Reading can
        /// stop partway, leaving some fields filled and others not.
        /// </summary>
        public CGTParseUserInfo GetLoginUserUserInfo()
        {
            CGTParseUserInfo UserInfo = new CGTParseUserInfo();

            try
            {
                if (ParseClient.Instance.GetCurrentUser() != null)
                {
                    ParseUser user = ParseClient.Instance.GetCurrentUser();
                    UserInfo.username = user.Username;
                    // email2, real_name and user_mobilephone are custom user columns, while
                    // username comes from the built-in property and is set first.
                    UserInfo.email2 = user.Get<string>(KEY_EMAIL2);
                    UserInfo.real_name = user.Get<string>(KEY_REAL_NAME);
                    UserInfo.user_mobilephone = user.Get<string>(KEY_USER_MOBILEPHONE);
                }
                else return UserInfo;
            }
            catch (Exception)
            {
            }

            return UserInfo;
        }

        /// <summary>
        /// 由session_token得到登陆信息
        /// </summary>
        /// <param name="session_token"></param>
        /// <returns></returns>
        public async Task<bool> LoginUserUseSessionTokenAsync(string session_token)
        {
            try
            {
                // BecomeAsync makes the token's user current, so IsLogin and GetLoginUserUsername
                // then reflect it. The session_token returned by SMSLoginAsync or the
                // session-token request call can be passed here.
                await ParseClient.Instance.BecomeAsync(session_token);
                return true;
            }
            catch (Exception ee)
            {
                return false;
            }
        }

        /// <summary>
        /// result_code keeps its default on exception, and only the message is set. Callers should
        /// rely on the code being the success value before treating the SMS as sent.
        /// </summary>
        public async Task<CGTCommonResponse> SendPhoneValidateCodeSMSLoginAsync(string phone_number)
        {
            CGTCommonResponse response = new CGTCommonResponse();

            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                // The phone number is sent exactly as given, with no formatting or checking here.
                paramters.Add(KEY_PHONENUMBER, phone_number);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_SEND_PHONE_VALIDATE_CODE_SMS_LOGIN, paramters);
                JObject json = JObject.Parse(strJson);

                // A reply without result_code reads as -1, so it is never taken for success.
                response.result_code = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                response.result_message = json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                return response;

            }
            catch (Exception ee)
            {
                // The exception text replaces any message, while result_code keeps whatever the
                // response was constructed with.
                response.result_message = ee.Message;
            }

            return response;
        }

        /// <summary>
        /// On success the returned session_token can be passed to LoginUserUseSessionTokenAsync.
        /// This method does not log in by itself.
        /// </summary>
        public async Task<CGTSMSLoginResponse> SMSLoginAsync(string phone_number, string validate_code)
        {
            CGTSMSLoginResponse response = new CGTSMSLoginResponse();

            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                paramters.Add(KEY_PHONENUMBER, phone_number);
                // The phone number uses the same key as the code request, and the code goes under
                // validate_code.
                paramters.Add(KEY_VALIDATECODE, validate_code);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_SMS_LOGIN, paramters);
                JObject json = JObject.Parse(strJson);

                response.result_code = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                response.result_message = json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                // session_token stays "" on failure or when absent, so an empty token means there
                // is nothing to pass on for login.
                response.session_token = json.Value<string>(KEY_SESSION_TOKEN) ?? "";
                return response;

            }
            catch (Exception ee)
            {
                // session_token keeps its initial "" on this path.
                response.result_message = ee.Message;
            }

            return response;
        }

        /// <summary>
        /// The request token is sent under request_token. The reply's session token is returned
        /// without being applied here.
        /// </summary>
        public async Task<CGTGetWechatUserLoginSessionTokenResponse> GetWechatUserLoginSessionTokenAsync(string request_session)
        {
            // The response derives from the SMS login reply, so callers can handle both login
            // paths with the same fields.
            CGTGetWechatUserLoginSessionTokenResponse response = new CGTGetWechatUserLoginSessionTokenResponse();

            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                // request_session is sent under the request_token key, as in the order-paid check.
                paramters.Add(KEY_REQUEST_TOKEN, request_session);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_GET_WECHAT_USER_LOGIN_SESSION_CODE, paramters);
                JObject json = JObject.Parse(strJson);

                response.result_code = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                response.result_message = json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                response.session_token= json.Value<string>(KEY_SESSION_TOKEN) ?? "";
                return response;

            }
            catch (Exception ee)
            {
                response.result_message = ee.Message;
            }

            return response;
        }
        #endregion

        #region 语音变声功能

        public async Task<List<CGTVoiceSpeaker>> GetVoiceChangerVoiceSpeakersAsync()
        {
            List<CGTVoiceSpeaker> speakers = new List<CGTVoiceSpeaker>();

            try
            {
                // The call takes no parameters, so the dictionary is sent empty.
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_VOICE_CHANGER_GET_VOICE_SPEAKERS, paramters);
                // This reply is a bare JSON array, unlike the other calls, which wrap their
                // payload in an object with result_code.
                JArray speakerArray = JArray.Parse(strJson);
                if (speakerArray != null)
                {
                    // foreach casts each element to JObject. A non-object element throws and ends
                    // the list with the speakers read so far.
                    foreach (JObject o in speakerArray)
                    {
                        CGTVoiceSpeaker voice_speaker = new CGTVoiceSpeaker();
                        // speaker_id and channel stay nullable, so missing values pass through as
                        // null.
                        voice_speaker.speaker_id            = o.Value<int?>(KEY_SPEAKER_ID);
                        // speaker_name and demo stay null when missing, unlike most string fields
                        // in this class, which fall back to "".
                        voice_speaker.speaker_name          = o.Value<string>(KEY_SPEAKER_NAME);
                        voice_speaker.speaker_channel_id    = o.Value<int?>(KEY_SPEAKER_CHANNEL_ID);
                        voice_speaker.demo                  = o.Value<string>(KEY_DEMO);
                        speakers.Add(voice_speaker);
                    }
                }
            }
            catch (Exception ee)
            {
            }

            return speakers;
        }

        /// <summary>
        /// Returns null on a transport or parse error, and a response with a code in every other
        /// case. The job id is filled only on success.
        /// </summary>
        public async Task<CGTVoiceChangerAddTextToVoiceJobResponse> AddTextToVoiceJobToQueueAsync(CGTVoiceChangerTextToVoiceJob job)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                // Numeric job fields are sent as numbers, unlike the registration calls, which
                // send strings.
                paramters.Add(KEY_SPEAKER_ID, job.speaker_id);
                paramters.Add(KEY_PRIORITY, job.priority);
                paramters.Add(KEY_INPUT_TEXT, job.input_text);
                paramters.Add(KEY_FORMAT, job.format);
                paramters.Add(KEY_SAMPLE_RATE, job.sample_rate);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_VOICE_CHANGER_ADD_JOB_TO_QUEUE_TEXT_TO_VOICE, paramters);

                JObject json = JObject.Parse(strJson);
                int result_code         = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                string result_message   = json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                string job_object_id    = "";
                // job_object_id is read only when result_code is 0. On any other code it stays ""
                // even if the reply carries one.
                if (result_code == GT_RESULT_CODE_SUCCESS)
                {
                    job_object_id = json.Value<string>(KEY_JOB_OBJECT_ID) ?? "";
                }

                return new CGTVoiceChangerAddTextToVoiceJobResponse { result_code = result_code, result_message = result_message, job_object_id = job_object_id };
            }
            catch (Exception ee)
            {
            }

            // Reached only through the catch, so null always means the call or the parse failed.
            return null;
        }

        /// <summary>
        /// On success the reply also carries upload_url. The audio is presumably sent there before
        /// SetVoiceCloneJobStatusToReadyAsync is called, but this code only returns the URL.
        /// </summary>
        public async Task<CGTVoiceChangerAddVoiceCloneJobResponse> AddVoiceCloneJobToQueueAsync(CGTVoiceChangerVoiceCloneJob job)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                paramters.Add(KEY_SPEAKER_ID, job.speaker_id);
                paramters.Add(KEY_PRIORITY, job.priority);
                paramters.Add(KEY_LOCAL_FILENAME, job.local_filename);
                // input_audio_duration is sent as a double, and local_filename is passed as given.
                paramters.Add(KEY_INPUT_AUDIO_DURATION, job.input_audio_duration);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_VOICE_CHANGER_ADD_JOB_TO_QUEUE_VOICE_CLONE, paramters);

                JObject json = JObject.Parse(strJson);
                int result_code         = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                string result_message   = json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                string upload_url       = "";
                string job_object_id    = "";
                // job_object_id and upload_url are taken only on success, so a failed add returns
                // both as "".
                if (result_code == GT_RESULT_CODE_SUCCESS)
                {
                    job_object_id = json.Value<string>(KEY_JOB_OBJECT_ID) ?? "";
                    upload_url = json.Value<string>(KEY_UPLOAD_URL) ?? "";
                }

                return new CGTVoiceChangerAddVoiceCloneJobResponse { result_code = result_code, result_message = result_message, job_object_id = job_object_id, upload_url = upload_url };

            }
            catch (Exception ee)
            {
            }

            return null;
        }

        /// <summary>
        /// Null on error. A missing status reads as -1, and a missing total_count reads as 1, not
        /// 0.
        /// </summary>
        public async Task<CGTVoiceChangerGetJobStatusResponse> GetJobStatusAsync(string job_object_id)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                paramters.Add(KEY_JOB_OBJECT_ID, job_object_id);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_VOICE_CHANGER_GET_JOB_STATUS, paramters);

                JObject json = JObject.Parse(strJson);

                // Built only after a successful parse. The catch returns null rather than a
                // half-filled object.
                CGTVoiceChangerGetJobStatusResponse response = new CGTVoiceChangerGetJobStatusResponse();
                response.result_code        = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                response.result_message     = json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                // Defaults differ per field. For example, a reply with result_code 0 and status 2
                // alone gives status 2, priority 0, both timestamps 0, queue_position 0 and
                // total_count 1.
                response.status             = json.Value<int?>(KEY_STATUS) ?? -1;
                response.priority           = json.Value<int?>(KEY_PRIORITY) ?? 0;
                response.create_timestamp   = json.Value<long?>(KEY_CREATE_TIMESTAMP) ?? 0;
                response.execute_timestamp  = json.Value<long?>(KEY_EXECUTE_TIMESTAMP) ?? 0;
                response.queue_position     = json.Value<int?>(KEY_QUEUE_POSITION) ?? 0;
                response.total_count        = json.Value<int?>(KEY_TOTAL_COUNT) ?? 1;
                return response;

            }
            catch (Exception ee)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns null on a transport or parse error. job_object_id is read whatever the
        /// result_code, unlike in the add calls, and is "" when absent.
        /// </summary>
        public async Task<CGTVoiceChangerSetVoiceCloneJobStatusToReadyResponse> SetVoiceCloneJobStatusToReadyAsync(string job_object_id)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                paramters.Add(KEY_JOB_OBJECT_ID, job_object_id);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_VOICE_CHANGER_SET_JOB_STATUS_TO_READY, paramters);

                JObject json = JObject.Parse(strJson);

                CGTVoiceChangerSetVoiceCloneJobStatusToReadyResponse response = new CGTVoiceChangerSetVoiceCloneJobStatusToReadyResponse();
                response.result_code        = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                response.result_message     = json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                response.job_object_id      = json.Value<string>(KEY_JOB_OBJECT_ID) ?? "";
                return response;

            }
            catch (Exception ee)
            {
            }

            return null;
        }

        /// <summary>
        /// Returns null on a transport or parse error. filename and url are read whatever the
        /// result_code, the url comes from the download_url key, and either is "" when absent.
        /// </summary>
        public async Task<CGTVoiceChangerGetJobOutputFileDownloadUrlResponse> GetJobOutputFileDownloadUrlAsync(string job_object_id)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                paramters.Add(KEY_JOB_OBJECT_ID, job_object_id);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_VOICE_CHANGER_GET_JOB_OUTPUT_FILE_DOWNLOAD_URL, paramters);

                JObject json = JObject.Parse(strJson);

                CGTVoiceChangerGetJobOutputFileDownloadUrlResponse response = new CGTVoiceChangerGetJobOutputFileDownloadUrlResponse();
                response.result_code        = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                response.result_message     = json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                response.filename           = json.Value<string>(KEY_FILENAME) ?? "";
                response.url                = json.Value<string>(KEY_DOWNLOAD_URL) ?? "";
                return response;

            }
            catch (Exception ee)
            {
            }

            return null;
        }

        /// <summary>
        /// Lists the jobs the server returns for a call that sends no parameters, keeping the reply
        /// order. Any failure gives an empty list, never null.
        /// </summary>
        public async Task<List<CGTVoiceChangerJob>> GetUserJobsAsync()
        {
            List<CGTVoiceChangerJob> jobs = new List<CGTVoiceChangerJob>();   
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_VOICE_CHANGER_GET_USER_JOBS, paramters);

                JObject json = JObject.Parse(strJson);
                // Value<int> here throws if result_code is missing, whereas the other calls
                // default it to -1. Either way the result is an empty list.
                int result_code         = json.Value<int>(KEY_RESULT_CODE);
                string result_message   = json.Value<string>(KEY_RESULT_MESSAGE);
                if (result_code == GT_RESULT_CODE_SUCCESS)
                {
                    // A success reply without jobs returns the same empty list as a failure.
                    JArray items = json.Value<JArray>(KEY_JOBS);
                    if (items == null)
                    {
                        return jobs;
                    }
                    for (int i = 0; i < items.Count; i++)
                    {
                        // One malformed job element throws and ends the loop, keeping the jobs
                        // read so far.
                        JObject obj = (JObject)items[i];
                        CGTVoiceChangerJob job = new CGTVoiceChangerJob();
                        job.object_id = obj.Value<string>(KEY_OBJECT_ID) ?? "";
                        // Absent fields take per-field defaults. For example, a job with only
                        // object_id "a" and status 1 gives both timestamps 0, result_code -1,
                        // job_mode -1, priority 0, speaker_id -1, format -1, sample_rate 0,
                        // duration 0 and "" strings.
                        job.create_timestamp = obj.Value<long?>(KEY_CREATE_TIMESTAMP) ?? 0;
                        job.execute_timestamp = obj.Value<long?>(KEY_EXECUTE_TIMESTAMP) ?? 0;
                        job.result_code = obj.Value<int?>(KEY_RESULT_CODE) ?? -1;
                        job.result_message = obj.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                        job.result_message_gateway = obj.Value<string>(KEY_RESULT_MESSAGE_GATEWAY) ?? "";
                        job.job_mode = obj.Value<int?>(KEY_JOB_MODE) ?? -1;
                        job.priority = obj.Value<int?>(KEY_PRIORITY) ?? 0;
                        job.speaker_id = obj.Value<int?>(KEY_SPEAKER_ID) ?? -1;
                        job.status = obj.Value<int?>(KEY_STATUS) ?? -1;
                        job.output_oss_file_object_id = obj.Value<string>(KEY_OUTPUT_OSS_FILE_OBJECT_ID) ?? "";
                        job.input_text = obj.Value<string>(KEY_INPUT_TEXT) ?? "";
                        job.format = obj.Value<int?>(KEY_FORMAT) ?? -1;
                        job.sample_rate = obj.Value<int?>(KEY_SAMPLE_RATE) ?? 0;
                        job.input_oss_file_object_id = obj.Value<string>(KEY_INPUT_OSS_FILE_OBJECT_ID) ?? "";
                        job.input_audio_duration = obj.Value<double?>(KEY_INPUT_AUDIO_DURATION) ?? 0;
                        job.local_filename = obj.Value<string>(KEY_LOCAL_FILENAME) ?? "";

                        jobs.Add(job);
                    }
                    return jobs;
                }

            }
            catch (Exception ee)
            {
            }

            return jobs;
        }

        /// <summary>
        /// Null on error, on a non-zero code, or when the "result" object is missing.
        /// </summary>
        public async Task<CGTVoiceChangerJob> RefreshUserJobAsync(string job_object_id)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                paramters.Add(KEY_JOB_OBJECT_ID, job_object_id);
                string strJson = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(CLOUD_FUNCTION_NAME_VOICE_CHANGER_REFRESH_USER_JOB, paramters);

                // Unlike the job list, this reply holds one job as an object under result, not an
                // array under jobs.
                JObject json = JObject.Parse(strJson);
                int result_code = json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                string result_message = json.Value<string>(KEY_RESULT_MESSAGE);
                if (result_code == GT_RESULT_CODE_SUCCESS)
                {
                    // A result that is not an object, such as an array, makes the conversion
                    // throw, and the catch returns null.
                    JObject job_json = json.Value<JObject>(KEY_RESULT);
                    if (job_json == null)
                    {
                        return null;
                    }
                    CGTVoiceChangerJob job = new CGTVoiceChangerJob();
                    // Fields use the same fallbacks as GetUserJobsAsync except priority, so both
                    // parsers need the same change when a job field is added.
                    job.object_id = job_json.Value<string>(KEY_OBJECT_ID) ?? "";
                    job.create_timestamp = job_json.Value<long?>(KEY_CREATE_TIMESTAMP) ?? 0;
                    job.execute_timestamp = job_json.Value<long?>(KEY_EXECUTE_TIMESTAMP) ?? 0;
                    job.result_code = job_json.Value<int?>(KEY_RESULT_CODE) ?? -1;
                    job.result_message = job_json.Value<string>(KEY_RESULT_MESSAGE) ?? "";
                    job.result_message_gateway = job_json.Value<string>(KEY_RESULT_MESSAGE_GATEWAY) ?? "";
                    job.job_mode = job_json.Value<int?>(KEY_JOB_MODE) ?? -1;
                    // A missing priority defaults to -1 here, while the job list above uses 0.
                    job.priority = job_json.Value<int?>(KEY_PRIORITY) ?? -1;
                    job.speaker_id = job_json.Value<int?>(KEY_SPEAKER_ID) ?? -1;
                    job.status = job_json.Value<int?>(KEY_STATUS) ?? -1;
                    job.output_oss_file_object_id = job_json.Value<string>(KEY_OUTPUT_OSS_FILE_OBJECT_ID) ?? "";
                    job.input_text = job_json.Value<string>(KEY_INPUT_TEXT) ?? "";
                    job.format = job_json.Value<int?>(KEY_FORMAT) ?? -1;
                    job.sample_rate = job_json.Value<int?>(KEY_SAMPLE_RATE) ?? 0;
                    job.input_oss_file_object_id = job_json.Value<string>(KEY_INPUT_OSS_FILE_OBJECT_ID) ?? "";
                    job.input_audio_duration = job_json.Value<double?>(KEY_INPUT_AUDIO_DURATION) ?? 0;
                    job.local_filename = job_json.Value<string>(KEY_LOCAL_FILENAME) ?? "";

                    return job;
                }

            }
            catch (Exception ee)
            {
            }

            return null;
        }

        #endregion

    }
}
