using System;
using System.Collections;
using System.IO;
using System.Net;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Reads from and sends to web addresses, with the user name and pass code given. Every
    /// method reports a failure (null or false) when the address cannot be reached.
    /// </summary>
    public sealed class WebUtil
    {
        public const int TimeoutInMilliseconds = 30000;

        private WebUtil() { }

        private static HttpWebRequest NewRequest(string address, string userName, string passcode, string method)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
            request.Method = method;
            request.Timeout = TimeoutInMilliseconds;
            if (userName != null && userName.Length > 0)
            {
                request.Credentials = new NetworkCredential(userName, passcode);
            }
            return request;
        }

        /// <summary>
        /// The lines of the answer to the address, or null when it cannot be read.
        /// </summary>
        public static ArrayList ReadInStringArrayList(string address, string userName, string passcode)
        {
            try
            {
                HttpWebRequest request = NewRequest(address, userName, passcode, "GET");
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    ArrayList lines = new ArrayList();
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        lines.Add(line);
                    }
                    return lines;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot read " + address + ": " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// True when the folder of the web host answers.
        /// </summary>
        public static bool ReadConfiguration(string folder, string userName, string passcode)
        {
            return ReadInStringArrayList(folder, userName, passcode) != null;
        }

        /// <summary>
        /// True when the address answers with success.
        /// </summary>
        public static bool DoesExist(string address, string userName, string passcode)
        {
            try
            {
                HttpWebRequest request = NewRequest(address, userName, passcode, "HEAD");
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode < 300;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the bytes to the address; true when it accepts them.
        /// </summary>
        public static bool FtpBuffersToFile(string address, byte[] data, string userName, string passcode)
        {
            try
            {
                HttpWebRequest request = NewRequest(address, userName, passcode, "POST");
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode < 300;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot send to " + address + ": " + ex.Message);
                return false;
            }
        }
    }
}
