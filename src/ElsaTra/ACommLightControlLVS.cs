/*
 * Drives an LVS light controller over a serial port whose settings, including the channel count,
 * come from its own INI section. A channel count of 4 selects plain commands starting with L, A or
 * E, which are acknowledged by a single 0x06 byte. Any other count selects commands starting with
 * a colon and the address m_nID + 1, and no acknowledgment is read for them. SetValue maps to
 * SendToVal and LightOff to SendToOnOff with false; switching on through this class sends nothing
 * and returns 0.
 */
using System;
using System.Data;
using System.Text;

using Weldefen;

namespace ElsaTra
{
    class ACommLightControlLVS : ACommLightBase
    {
        /// <summary>
        /// Read from the Channels key. The value 4 chooses the command format used throughout, and
        /// the count also sets how many level fields an all-channel command carries.
        /// </summary>
        protected int m_nChannels = 4;

        public ACommLightControlLVS(int nID) : base(nID)
        {
            LoadIni("LightControlLVS" + nID.ToString());

            if (OpenPort() != 1)
            {
                AUtil.TopMostMessageBox.Show("LightControlLVS" + nID.ToString() + " Com Port Error!");
            }
        }

        /// <summary>
        /// Hides the base LoadIni, so the constructor's call runs this one, which reads Channels
        /// before the base settings.
        /// </summary>
        public void LoadIni(string strApp)
        {
            m_nChannels = AUtil.GetPrivateProfileInt(strApp, "Channels", 4, ASDef._INI_FILE);
            base.LoadIni(strApp);
        }

        //nChanel: 0---ALL
        //         1..8：Single channel
        public int SendToVal(int nChanel, int nVal)
        {
            // Returns the write result, 1, on success. It returns -1 for a level outside 0 to 255,
            // -2 for a channel outside 0 to 8, -3 when writing fails and -5 when the
            // acknowledgment byte is not 0x06 within 100 ms. Every command ends with CR LF.
            int nRtn = 0;
            string strVal = "";

            ClearBuffer();

            if (nVal < 0 || nVal > 255)
                return -1;

            if (nChanel >= 1 && nChanel <= 8)
            {
                if(m_nChannels == 4)
                {
                    // Channel 2 at level 50 gives L2050 here; the colon format for controller 0
                    // gives :12050.
                    strVal = string.Format("L{0}{1:000}{2}{3}", nChanel, nVal, (char)13, (char)10);
                }
                else
                {
                   strVal = string.Format(":{0}{1}{2:000}{3}{4}", m_nID +1 , nChanel, nVal, (char)13 , (char)10);
                }
            }
            else if (nChanel == 0) //channel all
            {
                string strR = "";
                // Repeats the three-digit level once per channel, so 4 channels at level 50 give
                // A050050050050.
                for (int i = 0; i < m_nChannels; i++)
                {
                    if (i == m_nChannels - 1)
                        strR += nVal.ToString("000");
                    else
                        strR += nVal.ToString("000");
                }

                if (m_nChannels == 4)
                {
                    strVal = string.Format("A{0}{1}{2}",  strR, (char)13, (char)10);
                } else
                {
                    // In this form the channel field is fixed at 1, followed by one level per
                    // configured channel.
                    strVal = string.Format(":{0}{1}{2}{3}{4}", m_nID + 1, 1,  strR, (char)13, (char)10);
                }

            }
            else
            {
                return -2;
            }

            byte[] sndBuf = Encoding.ASCII.GetBytes(strVal);
            nRtn = WriteStr(sndBuf, sndBuf.Length);
            if (nRtn != 1)
                return -3;


            // Only the 4-channel format reads an acknowledgment; the colon format returns right
            // after the write.
            if (m_bWaitAck == true)
            {
                if(m_nChannels == 4)
                {

                    byte nCmd = ReadByte(100);
                    if (nCmd != 0x06)
                    {
                        return -5;
                    }

                }
            }

            return nRtn;
        }



        public int SendToOnOff(int nChanel, bool bVal)
        {
            // Switches channels off. With 4 channels it sends E plus the channel number; otherwise
            // it sends the colon command with a hex channel mask, or FF for channel 0. Returns 1
            // on success, -1 for a channel outside 0 to 8, -2 when writing fails and -5 for a
            // missing acknowledgment.
            int nRtn = 0;
            string strVal = "";

            if (bVal == true) return nRtn; // not supported yet


            ClearBuffer();

            if (nChanel >= 1 && nChanel <= 8)
            {
                if(m_nChannels == 4)
                {
                    strVal = string.Format("E{0}{1}{2}", nChanel, (char)13, (char)10);
                } else
                {
                    // The address is m_nID + 1, as for values. The channel becomes a one-bit hex
                    // mask. Controller 0, channel 3 gives 1 << 2 = 4, so the command is ":1O0F04".
                    strVal = string.Format(":{0}O0F{1:X2}{2}{3}", m_nID + 1, (1 << (nChanel-1)), (char)13, (char)10 );
                }
            }
            
            else if (nChanel == 0) //channel 전체
            {
                if(m_nChannels == 4)
                {
                } else
                {
                   strVal = string.Format(":{0}O0F{1}{2}{3}", m_nID + 1, "FF", (char)13, (char)10);
                }
            }
            else
            {
                return -1;
            }

            byte[] sndBuf = Encoding.ASCII.GetBytes(strVal);
            nRtn = WriteStr(sndBuf, sndBuf.Length);
            if (nRtn != 1)
                return -2;


            if (m_bWaitAck == true)
            {
                if(m_nChannels == 4)
                {
                    byte nCmd = ReadByte(100);
                    if (nCmd != 0x06)
                    {
                        return -5;
                    }
                }

            }

            return nRtn;
        }

        /// <summary>
        /// Both LightOn overloads send nothing and report 0.
        /// </summary>
        public override int LightOn()
        {
                return 0;
        }
        public override int LightOn(int nChannel)
        {
            return 0;
        }

        /// <summary>
        /// With 4 channels each channel is switched off separately; the result is 0, or the error
        /// code of a channel that failed. Otherwise one all-channel command is sent.
        /// </summary>
        public override int LightOff()
        {
            if (m_nChannels == 4)
            {
                int nRtn = 0;
                for (int i = 0; i < 4; i++)
                {
                    int nRet = SendToOnOff(i + 1, false);
                    if (nRet < 0) nRtn = nRet;
                }
                return nRtn;
          }
            else
                return SendToOnOff(0, false);
        }

        public override int LightOff(int nChannel)
        {
            if (m_nChannels == 4)
            {
                int nRtn = 0;
                for (int i = 0; i < 4; i++)
                {
                    int nRet = SendToOnOff(i + 1, false);
                    if (nRet < 0) nRtn = nRet;
                }
                return nRtn;
            }
            else
                return SendToOnOff(0, false);
        }

        public override int SetValue(int nChannel, int nValue)
        {
            return SendToVal(nChannel, nValue);
        }
    }


}
