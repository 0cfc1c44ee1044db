/*
 * Checks the SMS helpers: SMSInfo's XML, HTTPPoster's calls against a loopback server,
 * RegexHelper's template parameters, the filter, packet and group models, and the credentials
 * JSON. serve accepts exactly the number of connections it is given, one request each, and answers
 * each with its method, Content-Type and raw body, so each HTTP test passes the count of calls its
 * callback makes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Excel2SMS.code;
using Excel2SMS.code.api;
using Excel2SMS.code.sms;
using Newtonsoft.Json;
using Xunit;

namespace ExcelAddIn1.Tests
{
    public class SmsServiceTests
    {
        [Fact]
        public void sms_xml_has_ascii_letters_and_the_ten_digits_of_the_number()
        {
            SMSInfo sms = new SMSInfo("+90 (532) 123 45 67", "Sayın Müşterimiz, ödemeniz alındı. İyi günler ÇĞŞ");
            // Turkish letters become their ASCII look-alikes, and +90 (532) 123 45 67 keeps the
            // last ten of its digits 905321234567.
            Assert.Equal("<Mesgbody>Sayin Musterimiz, odemeniz alindi. Iyi gunler CGS</Mesgbody><Number>5321234567</Number>", sms.ToString());
        }

        // A server on 127.0.0.1 that answers each request with "METHOD|content type|body", the body's
        // bytes as they came, and a request to /error with 500. It is a plain socket server, since
        // Mono's HttpListener refuses a PUT without a body (411) before a test could see it.
        static void serve(int requests, Action<string> calls)
        {
            // Port 0 lets the system pick a free port, which is read back below to build the url.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task server = Task.Run(() =>
            {
                for (int i = 0; i < requests; i++)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        string head = "";
                        // Reads the request head one byte at a time up to the blank line; each
                        // byte is taken as one char, which holds for ASCII headers.
                        while (!head.EndsWith("\r\n\r\n"))
                            head += (char)stream.ReadByte();
                        // A client that sent Expect: 100-continue waits for this interim reply
                        // before sending the body; 25 is the byte length of that line.
                        if (head.Contains("100-continue"))
                            stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
                        Match length = Regex.Match(head, "Content-Length: (\\d+)", RegexOptions.IgnoreCase);
                        // Only a body announced by Content-Length is read, into a buffer filled in
                        // a loop because Read may return fewer bytes than asked.
                        byte[] body = new byte[length.Success ? int.Parse(length.Groups[1].Value) : 0];
                        for (int n = 0; n < body.Length; )
                            n += stream.Read(body, n, body.Length - n);
                        string[] request = head.Split(' ');
                        // A missing Content-Type header leaves Groups[1].Value empty, which gives
                        // replies such as "POST||".
                        byte[] reply = Encoding.ASCII.GetBytes(request[0] + "|" + Regex.Match(head, "Content-Type: (.*)\r", RegexOptions.IgnoreCase).Groups[1].Value + "|")
                            .Concat(body).ToArray();
                        // request[1] is the path in the request line, so url + "error" gets a 500;
                        // Connection: close with the exact length lets the client finish reading.
                        byte[] status = Encoding.ASCII.GetBytes((request[1] == "/error" ? "HTTP/1.1 500 Error" : "HTTP/1.1 200 OK") +
                            "\r\nConnection: close\r\nContent-Length: " + reply.Length + "\r\n\r\n");
                        stream.Write(status.Concat(reply).ToArray(), 0, status.Length + reply.Length);
                    }
            });
            calls("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
            // Fails the test when fewer connections than requests arrive within 5 seconds.
            Assert.True(server.Wait(5000));
            listener.Stop();
        }

        [Fact]
        public void http_calls_send_and_return_the_servers_text()
        {
            serve(7, url =>
            {
                Assert.Equal("POST|application/x-www-form-urlencoded|user=ali&text=merhaba",
                    HTTPPoster.myNameValueRequest(url, new NameValueCollection { { "user", "ali" }, { "text", "merhaba" } }));
                // The reply holds the body's bytes as sent, so the "?" for ü means sendSMSXML
                // encodes with a character set that has no ü, while sendXMLUTF8 keeps it.
                Assert.Equal("POST||<Mesgbody>t?rk</Mesgbody>", HTTPPoster.sendSMSXML(url, "<Mesgbody>türk</Mesgbody>"));
                Assert.Equal("POST||<Mesgbody>türk</Mesgbody>", HTTPPoster.sendXMLUTF8(url, "<Mesgbody>türk</Mesgbody>"));
                // With a null body, GET, PUT and DELETE are expected to send no Content-Type and
                // no body.
                Assert.Equal("GET||", HTTPPoster.myWebRequest(Method.GET, url, null));
                Assert.Equal("POST|text/xml|<a>ü</a>", HTTPPoster.myWebRequest(Method.POST, url, "<a>ü</a>"));
                Assert.Equal("PUT||", HTTPPoster.myWebRequest(Method.PUT, url, null));
                Assert.Equal("DELETE||", HTTPPoster.myWebRequest(Method.DELETE, url, null));
            });
        }

        [Fact]
        public void a_server_error_reaches_the_caller_as_a_web_exception()
        {
            serve(1, url => Assert.Throws<WebException>(() => HTTPPoster.myWebRequest(Method.GET, url + "error", null)));
        }

        [Fact]
        public void template_parameters_are_found_once_each_in_order()
        {
            // The markers are regex patterns, hence the escaped brackets; the repeated [ad] is
            // listed once, in order of first appearance.
            Assert.Equal(new List<string> { "[ad]", "[tutar]", "[tarih]" },
                RegexHelper.getParameters("Sayın [ad], [tutar] TL borcunuz [tarih] tarihinde. [ad]", "\\[", "\\]"));
        }

        [Fact]
        public void filter_writes_field_operator_value_and_the_operation_shows_its_name()
        {
            FilterOperation equal = new FilterOperation("Eşittir", "=");
            Assert.Equal("city = 34", new Filter { field = "city", operation = equal, value = "34" }.ToString());
            Assert.Equal("Eşittir", equal.ToString());
        }

        [Fact]
        public void packet_status_is_named()
        {
            Assert.Equal("Kuyrukta Bekliyor", new PacketInfo { status = 0 }.statusString);
            Assert.Equal("Gönderildi", new PacketInfo { status = 1 }.statusString);
            Assert.Equal("İptal Edildi", new PacketInfo { status = 6 }.statusString);
            Assert.Equal("Hatalı Paket", new PacketInfo { status = 7 }.statusString);
            Assert.Equal("Gönderiliyor", new PacketInfo { status = 9 }.statusString);
            // Status 2 has no name and gives an empty string.
            Assert.Equal("", new PacketInfo { status = 2 }.statusString);
        }

        [Fact]
        public void credentials_write_as_json_and_a_group_list_reads_back()
        {
            // The properties come out in the order Username, Vendorcode, Password, the same order
            // as the constructor's arguments.
            Assert.Equal("{\"Username\":\"ali\",\"Vendorcode\":\"v1\",\"Password\":\"gizli\"}", new User("ali", "v1", "gizli").getJson());
            ResponseGroup reply = JsonConvert.DeserializeObject<ResponseGroup>(
                "{\"Response\":{},\"Groups\":[{\"groupId\":3,\"name\":\"Müşteriler\",\"description\":\"\",\"recordcount\":12}]}");
            Assert.Equal("Müşteriler", reply.Groups[0].ToString());
        }
    }
}
