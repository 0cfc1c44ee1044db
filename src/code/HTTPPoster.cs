/*
 * Static helpers send form fields or a string to a URL over HTTP and return the response body as a
 * string. Three helpers use WebClient uploads and differ only in payload and encoding: form
 * fields, ASCII bytes or UTF-8 bytes. myWebRequest builds an HttpWebRequest for any Method value,
 * writes a text/xml body only for POST, then hands the request to myWebResponse, which reads the
 * reply as UTF-8. Network errors are not handled here and reach the caller.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;

namespace Excel2SMS.code
{
    /// <summary>
    /// myWebRequest turns these names into the HTTP verb through ToString, so renaming a member
    /// changes the request method that is sent.
    /// </summary>
    public enum Method
    {
        GET,
        POST,
        PUT,
        DELETE
    }

    public class HTTPPoster
    {
        /// <summary>
        /// NameValueCollection post olarak gönderimi yapar.
        /// </summary>
        public static String myNameValueRequest(String url, NameValueCollection nvc)
        {
            using (WebClient client = new WebClient())
            {
                var response = client.UploadValues(url, nvc);
                return Encoding.UTF8.GetString(response);
            }
        }

        public static String sendSMSXML(String url, String data)
        {
            // Encoding.ASCII replaces each non-ASCII character with '?', so both the sent text and
            // the decoded reply are limited to 7-bit characters.
            var toBytes = Encoding.ASCII.GetBytes(data);
            using (WebClient client = new WebClient())
            {
                var response = client.UploadData(url, toBytes);
                return Encoding.ASCII.GetString(response);
            }
        }

        public static String sendXMLUTF8(String url, String data)
        {
            var toBytes = Encoding.UTF8.GetBytes(data);
            using (WebClient client = new WebClient())
            {
                var response = client.UploadData(url, toBytes);
                return Encoding.UTF8.GetString(response);
            }
        }

        public static String myWebRequest(Method method, String url, String postData)
        {
            HttpWebRequest request = null;
            StreamWriter requestWriter = null;

            request = WebRequest.Create(url) as HttpWebRequest;
            // Timeout is in milliseconds, so 300000 allows five minutes for GetRequestStream and
            // GetResponse.
            request.Timeout = 300000;
            request.Method = method.ToString();
            // Turning off Expect: 100-continue sends the body at once, without waiting for the
            // server's interim reply.
            request.ServicePoint.Expect100Continue = false;

            if (method == Method.POST)
            {
                request.ContentType = "text/xml";
                requestWriter = new StreamWriter(request.GetRequestStream());

                try
                {
                    requestWriter.Write(postData);
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Closing the writer flushes the body and closes the request stream, which has
                    // to happen before GetResponse is called in myWebResponse.
                    requestWriter.Close();
                    requestWriter = null;
                }
            }

            return myWebResponse(request);
        }

        private static String myWebResponse(HttpWebRequest request)
        {
            StreamReader responseReader = null;
            string responseData = "";

            try
            {
                responseReader = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8);
                responseData = responseReader.ReadToEnd();
            }
            catch
            {
                throw;
            }
            finally
            {
                // Closing the reader closes the response stream. If GetResponse threw, there is no
                // reader, and the original error goes on to the caller.
                if (responseReader != null)
                    responseReader.Close();
                responseReader = null;
            }

            return responseData;
        }
    }
}
