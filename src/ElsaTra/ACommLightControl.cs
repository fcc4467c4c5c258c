using System.Text;

using Weldefen;

namespace ElsaTra
{
    /// <summary>
    /// Driver for one NOATEK controller on a serial port. Every command is framed by STX and ETX
    /// and, when acks are on, the controller sends the same frame back.
    /// </summary>
    class ACommLightControl : ACommLightBase
    {
        const char STX = (char)0x02;
        const char ETX = (char)0x03;

        public ACommLightControl(int nID) : base(nID)
        {
            LoadIni("LightControl" + nID.ToString());

            if (OpenPort() != 1)
            {
                AUtil.TopMostMessageBox.Show("LightControl" + nID.ToString() + " Com Port Error!");
            }
        }

        //nChanel: 0---ALL
        //         1..8：Single channel
        public int SendToVal(int nChanel, int nVal)
        {
            if (nVal < 0 || nVal > 255)
                return -1;

            if (nChanel < 0 || nChanel > 8)
                return -2;

            // Channel 1 at value 46 sends STX "WCH1046" ETX.
            return SendCommand(string.Format("{0}WCH{1}{2:000}{3}", STX, nChanel, nVal, ETX));
        }

        public int SendToOnOff(int nChanel, bool bVal)
        {
            if (nChanel < 0 || nChanel > 8)
                return -2;

            // Channel 1 on sends STX "CCH11" ETX, off STX "CCH10" ETX.
            return SendCommand(string.Format("{0}CCH{1}{2}{3}", STX, nChanel, bVal ? 1 : 0, ETX));
        }

        int SendCommand(string strCmd)
        {
            ClearBuffer();

            byte[] sndBuf = Encoding.ASCII.GetBytes(strCmd);
            if (WriteStr(sndBuf, sndBuf.Length) != 1)
                return -3;

            // The reply is the command frame itself.
            if (m_bWaitAck == true)
            {
                if (ReadCheckStr(sndBuf, sndBuf.Length, 1000) != 1)
                {
                    return -4;
                }
            }

            return 1;
        }

        public override int LightOn(int nChannel)
        {
            return SendToOnOff(nChannel, true);
        }

        public override int LightOff(int nChannel)
        {
            return SendToOnOff(nChannel, false);
        }

        public override int SetValue(int nChannel, int nValue)
        {
            return SendToVal(nChannel, nValue);
        }
    }
}
