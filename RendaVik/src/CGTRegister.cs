using System;
using System.Security.Cryptography;
using System.Text;

namespace RendaVik
{
    /// <summary>
    /// Reads what the vendor signs: a registration code or a tick is "payload.signature", both in
    /// Base64, and is accepted only when the RSA signature (PKCS#1, SHA-256) of the payload
    /// verifies against the public key below. That key was made for this project, and its
    /// private half was discarded.
    /// </summary>
    public class CGTRSAParseCommunication
    {
        private const string PUBLIC_KEY_MODULUS = "ouhYIQJrIUoKd9jJtZ2KxJ58ivCoI/UBLlYgtNNSg0Q1QYqwgjXdcpyUTyvYv8LnKohaycgZR5BbONNvpTALe6f9wsylpb/2Z0uWVTmbZq4NysUbBO/ZVB/gp7Mr/6y3/PIvGOv1EUQni117P/vs7xorN9PTnLBbaeDL074l8SqtbpkLH9muDpPnwzEUom6JxehAIhadcisT9sW4y1tCwYfyNFAJaNz/KXv4xVcFJM2a3QIR4JfjJbSSjqgMt6puO/TFvDtCvAqmH5ku1hBZgDy3xCpNzWJ5Zjekqeli4wY5zWb18+SWCCsQtae0QT1v8FqvvIyrYXpGqZgmDRqUTw==";

        /// <summary>
        /// The signed payload as text, or "" when the input does not verify.
        /// </summary>
        public static string Decode(string strEncoded)
        {
            try
            {
                string[] parts = (strEncoded ?? "").Split('.');
                if (parts.Length != 2)
                {
                    return "";
                }
                byte[] payload = Convert.FromBase64String(parts[0]);
                byte[] signature = Convert.FromBase64String(parts[1]);

                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(PUBLIC_KEY_MODULUS), Exponent = new byte[] { 1, 0, 1 } });
                    if (!rsa.VerifyData(payload, CryptoConfig.MapNameToOID("SHA256"), signature))
                    {
                        return "";
                    }
                }
                return Encoding.UTF8.GetString(payload);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }

    public class CGTRSATick : CGTRSAParseCommunication
    {
    }

    public class CGTRegister
    {
        /// <summary>
        /// True when the code is signed by the vendor for this name; the signed payload is
        /// "name|edition", and edition is only meaningful when this returns true.
        /// </summary>
        public static bool Is_Register(string strName, string strCode, out int iEdition)
        {
            iEdition = 0;
            string payload = CGTRSAParseCommunication.Decode(strCode);
            int index = payload.LastIndexOf('|');
            if (index < 0 || payload.Substring(0, index) != strName)
            {
                return false;
            }
            return int.TryParse(payload.Substring(index + 1), out iEdition);
        }
    }
}
