/*
 * Builds and holds the light controllers named in the LightManager INI section, and forwards on,
 * off and level calls to one of them by index. Init must run before any other call. It reads Type,
 * Count, UIChannel and WaitAck, then creates Count controllers of the chosen kind with indexes
 * from 0. It applies the WaitAck setting to each controller and switches each one off. Calls that
 * take no index go to controller 0.
 */
using Weldefen;
using System;
using System.ComponentModel.Design;
using System.Text;

namespace ElsaTra
{
    public class ALightManager
    {
        public int UIChannel { get => m_nChannel; }
        public int Count { get => m_nCount; }

        /// <summary>
        /// Set by LoadIni; with NONE, Init creates no array, so LightOn, LightOff and SetValue do
        /// nothing.
        /// </summary>
        eLightController m_eType = eLightController.L_LIGHT;

        int m_nCount = 1;
        bool m_bWaitAck = true;

        /// <summary>
        /// Declared with the base type; each element is one controller of the configured kind, and
        /// its position is the index callers pass.
        /// </summary>
        ACommLightBase[] m_Controller = null;
        int m_nChannel = 1;

        public ALightManager()
        {
        }


        public void Init()
        {
            // Each controller gets its array position as ID, which selects its own INI section
            // and, for LVS, its command address.
            LoadIni("LightManager");

	     if( m_eType == eLightController.L_LIGHT)
	     {
            	m_Controller = new ACommLightControlDLC100[m_nCount];

           	for (int i = 0; i < m_nCount; i++)
            	{
                	m_Controller[i] = new ACommLightControlDLC100(i);
                	m_Controller[i].WaitAck = m_bWaitAck;
                	m_Controller[i].LightOff(0);
            	}
	    }
	    else if( m_eType == eLightController.NOATEK)
	    {
	        m_Controller = new ACommLightControl[m_nCount];

                for (int i = 0; i < m_nCount; i++)
                {
                    m_Controller[i] = new ACommLightControl(i);
                    m_Controller[i].WaitAck = m_bWaitAck;
                    m_Controller[i].LightOff(0);
                }		
	    }
	    else if (m_eType == eLightController.LVS)
	    {
	        m_Controller = new ACommLightControlLVS[m_nCount];

	        for (int i = 0; i < m_nCount; i++)
	        {
	            m_Controller[i] = new ACommLightControlLVS(i);
	            m_Controller[i].WaitAck = m_bWaitAck;
	            m_Controller[i].LightOff(0);
	        }
	    }
        }

        private void LoadIni(string strSection)
        {
            StringBuilder sb = new StringBuilder(32);
            string strTmp = "";

            // A missing Type reads as 2, so the default is the NOATEK controller; any value other
            // than 1, 2 or 3 selects NONE and shows a message.
            AUtil.GetPrivateProfileString(strSection, "Type", "2", sb, 10, ASDef._INI_FILE);
            strTmp = sb.ToString();

            if (strTmp == "1")
                m_eType = eLightController.L_LIGHT;
            else if (strTmp == "2")
                m_eType = eLightController.NOATEK;
            else if (strTmp == "3")
                m_eType = eLightController.LVS;
            else
            {
                m_eType = eLightController.NONE;
                Weldefen.AUtil.TopMostMessageBox.Show("LightController is not defined");
            }

            // Count is clamped to 1 through 10, so a missing or non-positive value gives a single
            // controller.
            m_nCount = AUtil.GetPrivateProfileInt(strSection, "Count", 1, ASDef._INI_FILE);
            if (m_nCount > 10)
                m_nCount = 10;
            else if (m_nCount <= 0)
                m_nCount = 1;

            // uichannel
            m_nChannel = AUtil.GetPrivateProfileInt(strSection, "UIChannel", 0, ASDef._INI_FILE);
            // UIChannel is clamped to 1 through 4; the default of 0 for a missing key becomes 1.
            if (m_nChannel > 4)
                m_nChannel = 4;
            else if (m_nChannel <= 0)
                m_nChannel = 1;

            // Only 1 turns acknowledgment waiting on, and a missing key reads as 1.
            int nTmp = AUtil.GetPrivateProfileInt(strSection, "WaitAck", 1, ASDef._INI_FILE);
            if (nTmp == 1)
                m_bWaitAck = true;
            else

                m_bWaitAck = false;
        }


        public void LightOn(int nChannel)
        {
            LightOn(0, nChannel);
        }
        public void LightOn(int nIndex, int nChannel)
        {
            // An index at or above Count is ignored silently, and so is every call when Type named
            // no controller (m_Controller is then null).
            if (nIndex >= m_nCount)
                return;

            m_Controller?[nIndex].LightOn(nChannel);
        }

        public void LightOff(int nChannel)
        {
            LightOff(0, nChannel);
        }
        public void LightOff(int nIndex, int nChannel)
        {
            if (nIndex >= m_nCount)
                return;

            m_Controller?[nIndex].LightOff(nChannel);
        }


        public void SetValue(int nChannel, int nValue)
        {
            SetValue(0, nChannel, nValue);
        }
        public void SetValue(int nIndex, int nChannel, int nValue)
        {
            if (nIndex >= m_nCount)
                return;

            m_Controller?[nIndex].SetValue(nChannel, nValue);
        }


        /// <summary>
        /// Replaces, for one controller, the WaitAck value that Init applied from the INI file.
        /// </summary>
        public void SetWaitAck( int nIndex, bool bWaitAck)
        {
            m_Controller[nIndex].WaitAck = bWaitAck;
        }
    }
}
