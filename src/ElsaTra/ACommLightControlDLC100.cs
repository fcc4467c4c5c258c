/*
 * Drives one DLC100 light controller over a serial port configured from its own INI section.
 * SendToVal turns a channel and a level into an ASCII command and writes it; when acknowledgments
 * are awaited, it checks for an echo of the command plus an asterisk.
 */
using System.Data;
using System.Text;

using Weldefen;

namespace ElsaTra
{
    class ACommLightControlDLC100 : ACommLightBase
    {
        public ACommLightControlDLC100(int nID) : base(nID)
        {
            LoadIni("LightControlDLC100_" + nID.ToString());

            if (OpenPort() != 1)
            {
                AUtil.TopMostMessageBox.Show("LightControlDLC100_" + nID.ToString() + " Com Port Error!");
            }
        }

        /// <summary>
        /// Returns 1 on success. It returns -1 for a level outside 0 to 47, -2 for a channel
        /// outside 0 to 8, -3 when writing fails and -4 when the echo does not arrive within 1000
        /// ms. For example, channel 3 at level 7 sends L307 and expects L307*.
        /// </summary>
        public int SendToVal(int nChanel, int nVal)
        {
            int nRtn = 0;

            ClearBuffer();

            if (nVal < 0 || nVal > 47)
                return -1;

            string strVal;
            if (nChanel >= 1 && nChanel <= 8)
            {
                strVal = string.Format("L{0}{1:00}", nChanel, nVal);
            }
            else if (nChanel == 0) //channel 전체
            {
                // Channel 0 carries no level: a level of 0 sends E, and any other level sends A.
                if (nVal == 0)
                    strVal = "E";
                else
                    strVal = "A";
            }
            else
            {
                return -2;
            }

            byte[] sndBuf = Encoding.ASCII.GetBytes(strVal);
            nRtn = WriteStr(sndBuf, sndBuf.Length);
            if (nRtn != 1)
                return -3;


            if (m_bWaitAck == true)
            {
                byte[] rstBuf = Encoding.ASCII.GetBytes(strVal + "*");

                if (ReadCheckStr(rstBuf, strVal.Length + 1, 1000) != 1)
                {
                    return -4;
                }
            }

            return 1;
        }

        public override int SetValue(int nChannel, int nValue)
        {
            return SendToVal(nChannel, nValue);
        }

    }
}
