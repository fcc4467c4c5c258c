using System;
using System.IO.Ports;
using System.Text;

using Weldefen;

namespace ElsaTra
{
    /// <summary>
    /// Serial port shared by the light controller drivers. The port name and baud rate come from
    /// the driver's ini section. Every call reports failure by its return value, also when the
    /// port could not be opened, so a missing controller never stops the program.
    /// </summary>
    abstract class ACommLightBase
    {
        protected int m_nID = 0;
        protected bool m_bWaitAck = true;

        string m_strPort = "COM1";
        int m_nBaudRate = 9600;
        SerialPort m_SerialPort = null;

        public bool WaitAck { get => m_bWaitAck; set => m_bWaitAck = value; }

        public ACommLightBase(int nID)
        {
            m_nID = nID;
        }

        /// <summary>
        /// Reads Port (default COM1) and BaudRate (default 9600) from the section.
        /// </summary>
        public void LoadIni(string strApp)
        {
            StringBuilder sb = new StringBuilder(256);

            AUtil.GetPrivateProfileString(strApp, "Port", "COM1", sb, 256, ASDef._INI_FILE);
            m_strPort = sb.ToString();

            m_nBaudRate = AUtil.GetPrivateProfileInt(strApp, "BaudRate", 9600, ASDef._INI_FILE);
        }

        /// <summary>
        /// Opens the port as 8 data bits, no parity, one stop bit. Returns 1 when it is open, -1
        /// otherwise.
        /// </summary>
        public int OpenPort()
        {
            try
            {
                m_SerialPort = new SerialPort(m_strPort, m_nBaudRate, Parity.None, 8, StopBits.One);
                m_SerialPort.Open();
            }
            catch (Exception)
            {
                m_SerialPort = null;
                return -1;
            }

            return 1;
        }

        bool IsOpen => m_SerialPort != null && m_SerialPort.IsOpen;

        /// <summary>
        /// Drops whatever the controller sent before, so that the next read sees only the reply
        /// to the next command.
        /// </summary>
        public void ClearBuffer()
        {
            if (!IsOpen)
                return;

            try
            {
                m_SerialPort.DiscardInBuffer();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the first nLen bytes. Returns 1 when written, -1 otherwise.
        /// </summary>
        public int WriteStr(byte[] pBuf, int nLen)
        {
            if (!IsOpen)
                return -1;

            try
            {
                m_SerialPort.Write(pBuf, 0, nLen);
            }
            catch (Exception)
            {
                return -1;
            }

            return 1;
        }

        /// <summary>
        /// Reads nLen bytes and compares them with the first nLen bytes of pExpected. Returns 1
        /// when they are equal, 0 when they differ and -1 when the port is closed or the bytes do
        /// not arrive within nTimeout ms.
        /// </summary>
        public int ReadCheckStr(byte[] pExpected, int nLen, int nTimeout)
        {
            if (!IsOpen)
                return -1;

            byte[] rcvBuf = new byte[nLen];
            int nRead = 0;
            DateTime tEnd = DateTime.Now.AddMilliseconds(nTimeout);

            try
            {
                while (nRead < nLen)
                {
                    int nLeft = (int)(tEnd - DateTime.Now).TotalMilliseconds;
                    if (nLeft <= 0)
                        return -1;

                    m_SerialPort.ReadTimeout = nLeft;
                    nRead += m_SerialPort.Read(rcvBuf, nRead, nLen - nRead);
                }
            }
            catch (Exception)
            {
                return -1;
            }

            for (int i = 0; i < nLen; i++)
            {
                if (rcvBuf[i] != pExpected[i])
                    return 0;
            }

            return 1;
        }

        /// <summary>
        /// Reads one byte. Returns 0, which is no ACK, when the port is closed or nothing arrives
        /// within nTimeout ms.
        /// </summary>
        public byte ReadByte(int nTimeout)
        {
            if (!IsOpen)
                return 0;

            try
            {
                m_SerialPort.ReadTimeout = nTimeout;
                return (byte)m_SerialPort.ReadByte();
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// The overloads without a channel address channel 0, all channels.
        /// </summary>
        public virtual int LightOn()
        {
            return LightOn(0);
        }

        /// <summary>
        /// Does nothing and returns 0: a controller without a switch command is lit by SetValue.
        /// </summary>
        public virtual int LightOn(int nChannel)
        {
            return 0;
        }

        public virtual int LightOff()
        {
            return LightOff(0);
        }

        /// <summary>
        /// Sets the channel's level to 0.
        /// </summary>
        public virtual int LightOff(int nChannel)
        {
            return SetValue(nChannel, 0);
        }

        public abstract int SetValue(int nChannel, int nValue);
    }
}
