/*
 * Holds one phone number and its message text and renders them as an XML fragment, Mesgbody
 * followed by Number.
 */
using System;
using Excel2SMS.code.api;

namespace Excel2SMS.code.sms
{
    public class SMSInfo
    {
        private string gsmno;
        private string messagebody;

        public string GSMNo
        {
            get { return gsmno; }
            set { gsmno = value; }
        }
        public string MessageBody
        {
            get { return messagebody; }
            set { messagebody = value; }
        }

        public SMSInfo(String gsmno, String messagebody)
        {
            this.GSMNo = gsmno;
            this.MessageBody = messagebody;
        }
        public override string ToString()
        {
            // Both values pass through PortalSecurity helpers before they go into the tags, the
            // number through parseGSM with 10. The stored fields stay unchanged.
            return "<Mesgbody>" + PortalSecurity.ConvertASCII(messagebody) + "</Mesgbody><Number>" + 
                    PortalSecurity.parseGSM(gsmno, 10) + "</Number>";
        }
    }
}
