/*
 * Holds one packet's id, status code, send date, message count, originator, type and error code,
 * and turns the status code into a display text.
 */
using System;

namespace Excel2SMS.code.api
{
    public class PacketInfo
    {
        public string packetid { set; get; }
        public int status { set; get; }
        public string statusString
        {
            get { 
                // Only codes 0, 1, 6, 7 and 9 have a text; any other code, such as 2, falls
                // through to an empty string.
                if(status==0)
                   return "Kuyrukta Bekliyor";
               else if(status==1)
                   return "Gönderildi";
               else if(status==6)
                   return "İptal Edildi";
               else if(status==7)
                   return "Hatalı Paket";
               else if (status ==9)
                   return "Gönderiliyor";
                return "";
            }
            
        }
        public DateTime senddate{ set; get; }
        public string smscount { set; get; }
        public string originator { set; get; }
        public int packettype { set; get; }
        public string errcode { set; get; }
    }
}
