using System.Text;

using Weldefen;

namespace AVisionPro
{
    /// <summary>
    /// The light of one inspection point: which controller (index), which channel and the level
    /// for each step, read from the ini section "VisionType{nType}". An index below 0 means the
    /// point has no light.
    /// </summary>
    public class AIniLight
    {
        internal const int _STEP_COUNT = 3;

        protected int m_nType;
        protected int m_nPoint;

        public string m_strIndex = "0";
        public string m_strChannel = "1";
        public string[] m_pstrLed = new string[_STEP_COUNT];

        public AIniLight(int nType, int nPoint)
        {
            m_nType = nType;
            m_nPoint = nPoint;
        }

        internal static string GetTypeName(int nType)
        {
            return "VisionType" + nType.ToString();
        }

        /// <summary>
        /// Keys Point{p}_Light_Index (default 0), Point{p}_Light_Channel (default 1) and
        /// Point{p}_Light_Led{step} (default 46).
        /// </summary>
        public void Read()
        {
            string strApp = GetTypeName(m_nType);
            string strKey = "Point" + m_nPoint.ToString() + "_Light_";

            m_strIndex = ReadString(strApp, strKey + "Index", "0");
            m_strChannel = ReadString(strApp, strKey + "Channel", "1");

            for (int i = 0; i < _STEP_COUNT; i++)
                m_pstrLed[i] = ReadString(strApp, strKey + "Led" + i.ToString(), "46");
        }

        internal static string ReadString(string strApp, string strKey, string strDefault)
        {
            StringBuilder sb = new StringBuilder(32);

            AUtil.GetPrivateProfileString(strApp, strKey, strDefault, sb, 32, ASDef._INI_FILE);

            return sb.ToString();
        }
    }
}
