/*
 * Plain field-only classes holding the data for an online license refresh request and its
 * response. They have no behavior, so fields left unset keep the defaults 0 or null.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Windows.Forms;


namespace RendaVik
{
    public class CGTOnlineRefreshLicenseRequest
    {
        public int protocol_version;
        public int product_id;
        public int product_revision;
        public string machine_code;
        public string machine_name;
        public int product_group_id;
        public string user_token;
        public string username;

    }

    public class CGTOnlineRefreshLicenseResponse
    {
        public int ResultCode;
        public string message;

        public string rsa;
        public string machine_code;
        public string tick;
        public int active_product_id;

    }
}
