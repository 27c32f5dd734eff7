using Dicom.Network;
using Dicom.Network.Client;
using System;
using System.Threading.Tasks;

namespace Media2DICOM {
    class Validation {

        /// <summary>
        /// Checks if the input string had non-ascii characters
        /// PACS cannot use non-ascii characters for aetitle or port
        /// </summary>
        /// <param name="str"></param>
        private static bool HasNonASCIIChars(string str) {
            // A non-ASCII char takes two or more UTF-8 bytes, so "é" counts 2 against Length 1.
            return (System.Text.Encoding.UTF8.GetByteCount(str) != str.Length);
        }

        /// <summary>
        /// Validates the input remote server
        /// </summary>
        /// <param name="name"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool AETitle(string name, string port) {
            // A null name throws here instead of returning false.
            if( name.Length > 16 // PACS has a character limit of 16
                || HasNonASCIIChars(name)
                || name.Contains(" ")) {
                return false;
            }
            bool tryParse = int.TryParse(port, out int portInt);
            // On failure TryParse leaves portInt at 0, so only !tryParse rejects bad text.
            if (portInt > 65535 || portInt < 0 || !tryParse) {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Checks the server by sending a packet and returning success or fail
        /// </summary>
        /// <param name="server"></param>
        /// <returns></returns>
        public static async ValueTask<bool> Server(Server server) {
            try {
                // C-ECHO is the DICOM verification request, so success means the remote server
                // answered.
                DicomCEchoRequest echo = new DicomCEchoRequest();
                DicomClient client = new DicomClient(
                    server.ip, server.port, false, M2D.Settings.client.aeTitle,
                    server.aeTitle, 5000, 10000, 50, null
                );
                await client.AddRequestAsync(echo);
                await client.SendAsync();
            }
            catch {
                return false;
            }
            return true;
        }
    }
}
