// Stand-in for SMSDLL.dll, the GSM modem's driver, which can't be had here.
// No modem is attached: the service does not start (0), and nothing is sent, reported or received.
namespace SMSSend
{
    public class SMS
    {
        public struct SMSReportStruct
        {
            public int Success;
            public byte[] PhoneNo;
            public byte[] Msg;
        }

        public struct SMSMessageStruct
        {
            public byte[] PhoneNo;
            public byte[] Msg;
        }

        public static int SMSStartService(int nPort, uint nBaudRate, int nStopBits, int nDataBits, int nParity, int nFlowControl, string strCsca)
        {
            return 0;
        }

        public static uint SMSSendMessage(string strMsg, string strPhoneNo)
        {
            return 0;
        }

        public static int SMSReport(ref SMSReportStruct report)
        {
            return 0;
        }

        public static int SMSGetNextMessage(ref SMSMessageStruct msg)
        {
            return 0;
        }

        public static int SMSQuery(uint nIndex)
        {
            return 0;
        }
    }
}
