/*
 * Plain data holders that carry rows and replies between the cloud client and its callers. None of
 * these types has behaviour, and CGTParseDBParent fills each one from a query row or a parsed JSON
 * reply. Inheritance reuses field sets: the soundtrack types take the sound effect fields, the
 * session-token reply takes the SMS login fields, and the voice-clone and ready replies build on
 * the text-to-voice reply's job_object_id. String fields with an initializer start as "" and the
 * rest start as null, which is what a caller sees when a fill stops early.
 */
using System.Collections.Generic;

namespace RendaVik
{
    /// <summary>
    /// Rows and replies of the cloud that CGTParseDBParent fills; field names follow the keys it
    /// reads.
    /// </summary>
    public class CGTVersion
    {
        public string update_info = "";
        public int product_id;
        public string version_name = "";
        /// <summary>
        /// GetLastVersionAsync sorts on version_code, highest first, so this number decides which
        /// row counts as the latest.
        /// </summary>
        public int version_code;
        public string download_url = "";
        public int sort_id;
    }

    /// <summary>
    /// The same fields as the validation request.
    /// </summary>
    public class CGTUnRegRequest : CGTOnlineValidateRequest
    {
    }

    /// <summary>
    /// Uses ResultCode and message, as the validation reply does, rather than the result_code and
    /// result_message that the CGTCommonResponse-based replies carry.
    /// </summary>
    public class CGTUnRegResponse
    {
        public int ResultCode;
        public string message;
    }

    public class CGTProdcutPrice
    {
        public string product_price_name = "";
        public float product_price_revenue;
        /// <summary>
        /// Filled from the reply key service_years. The field name has an extra letter, so a search
        /// for the key does not find this field.
        /// </summary>
        public int services_years;
    }

    public class CGTProductGroupPriceInfo
    {
        public int product_id;
        public string product_name = "";
        public List<CGTProdcutPrice> product_prices = new List<CGTProdcutPrice>();
    }

    public class CGTLicense
    {
        /// <summary>
        /// Holds the licence row's object_id, or "" when the reply omits it.
        /// </summary>
        public string id = "";
        public int product_id;
        public int product_group_id;
        public long purchase_timestamp;
        public long expiration_timestamp;
        public int status;
        public int service_days;
    }

    public class CGTSoundEffectCatelog
    {
        public string objectId;
        public string name_en;
        public string name_gb;
        /// <summary>
        /// Holds the parent id that was passed in when the list was fetched, or null for root
        /// categories. It is not read from the row.
        /// </summary>
        public string parent;
    }

    public class CGTSoundTrackCatelog : CGTSoundEffectCatelog
    {
    }

    public class CGTSoundEffect
    {
        public string objectId;
        public string name_en;
        public string name_gb;
        public int is_display_en;
        public int is_display_gb;
        public string filename;
        public string original_filename;
        public double file_length;
        public string image_filename;
        public string path;
        /// <summary>
        /// Set to the category id used for the listing, not read from the row.
        /// </summary>
        public string catelog;
        public string copyright;
        public string source;
    }

    public class CGTSoundTrack : CGTSoundEffect
    {
    }

    public class CGTParseUserInfo
    {
        public string username = "";
        public string email2 = "";
        public string real_name = "";
        public string user_mobilephone = "";
    }

    public class CGTSMSLoginResponse : CGTCommonResponse
    {
        public string session_token = "";
    }

    public class CGTGetWechatUserLoginSessionTokenResponse : CGTSMSLoginResponse
    {
    }
}

namespace GTCommonLib2
{
    using RendaVik;

    /// <summary>
    /// The voice changer's jobs and replies, which only CGTParseDBParent uses.
    /// </summary>
    public class CGTVoiceSpeaker
    {
        public int? speaker_id;
        public string speaker_name;
        public int? speaker_channel_id;
        public string demo;
    }

    public class CGTVoiceChangerTextToVoiceJob
    {
        public int speaker_id;
        public int priority;
        public string input_text;
        public int format;
        public int sample_rate;
    }

    public class CGTVoiceChangerVoiceCloneJob
    {
        public int speaker_id;
        public int priority;
        public string local_filename;
        public double input_audio_duration;
    }

    public class CGTVoiceChangerAddTextToVoiceJobResponse : CGTCommonResponse
    {
        /// <summary>
        /// Stays "" unless the add call reported success. The status, ready and download calls take
        /// this value as their input.
        /// </summary>
        public string job_object_id = "";
    }

    public class CGTVoiceChangerAddVoiceCloneJobResponse : CGTVoiceChangerAddTextToVoiceJobResponse
    {
        public string upload_url = "";
    }

    public class CGTVoiceChangerSetVoiceCloneJobStatusToReadyResponse : CGTVoiceChangerAddTextToVoiceJobResponse
    {
    }

    public class CGTVoiceChangerGetJobStatusResponse : CGTCommonResponse
    {
        public int status;
        public int priority;
        public long create_timestamp;
        public long execute_timestamp;
        public int queue_position;
        /// <summary>
        /// Reads as 1 when the reply omits it, while queue_position reads as 0.
        /// </summary>
        public int total_count;
    }

    public class CGTVoiceChangerGetJobOutputFileDownloadUrlResponse : CGTCommonResponse
    {
        public string filename = "";
        public string url = "";
    }

    public class CGTVoiceChangerJob
    {
        public string object_id;
        public long create_timestamp;
        public long execute_timestamp;
        /// <summary>
        /// The job's own outcome as stored by the server, separate from the result_code of the
        /// reply that carried the job.
        /// </summary>
        public int result_code;
        public string result_message;
        public string result_message_gateway;
        public int job_mode;
        public int priority;
        public int speaker_id;
        public int status;
        public string output_oss_file_object_id;
        public string input_text;
        public int format;
        public int sample_rate;
        public string input_oss_file_object_id;
        public double input_audio_duration;
        public string local_filename;
    }
}
