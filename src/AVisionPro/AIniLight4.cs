namespace AVisionPro
{
    /// <summary>
    /// Up to four lights of one inspection point, in the same ini section as AIniLight. Light 0
    /// uses the AIniLight keys; lights 1 to 3 add the suffix _s1.._s3, and their index defaults
    /// to -1 (unused).
    /// </summary>
    public class AIniLight4
    {
        internal const int _LIGHT_COUNT = 4;

        protected int m_nType;
        protected int m_nPoint;

        public string[] m_pstrIndex = new string[_LIGHT_COUNT];
        public string[] m_pstrChannel = new string[_LIGHT_COUNT];
        public string[,] m_ppstrLed = new string[_LIGHT_COUNT, AIniLight._STEP_COUNT];

        public AIniLight4(int nType, int nPoint)
        {
            m_nType = nType;
            m_nPoint = nPoint;
        }

        public void Read()
        {
            string strApp = AIniLight.GetTypeName(m_nType);
            string strKey = "Point" + m_nPoint.ToString() + "_Light_";

            for (int j = 0; j < _LIGHT_COUNT; j++)
            {
                string strSuffix = (j == 0) ? "" : "_s" + j.ToString();

                m_pstrIndex[j] = AIniLight.ReadString(strApp, strKey + "Index" + strSuffix, (j == 0) ? "0" : "-1");
                m_pstrChannel[j] = AIniLight.ReadString(strApp, strKey + "Channel" + strSuffix, "1");

                for (int i = 0; i < AIniLight._STEP_COUNT; i++)
                    m_ppstrLed[j, i] = AIniLight.ReadString(strApp, strKey + "Led" + i.ToString() + strSuffix, "46");
            }
        }
    }
}
