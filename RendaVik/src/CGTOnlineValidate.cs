/*
 * Field-only request and response classes for online validation: the request holds registration
 * user, code and machine identity, and the response holds a result code, message and like-named
 * fields.
 */
using System.Windows.Forms;

using Newtonsoft.Json;


namespace RendaVik
{
    public class CGTOnlineValidateRequest
    {
        public int protocol_version;
        public int product_id;
        public int product_revision;
        public string reg_user;
        public string reg_code;
        public string machine_code;
        public string machine_name;

    }

    public class CGTOnlineValidateResponse
    {
        public int ResultCode;
        public string message;

        public string rsa;
        public string reg_user;
        public string reg_code;
        public string machine_code;
        public string tick;

    }
}
