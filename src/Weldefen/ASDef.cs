/*
 * Holds program-wide settings as static members of one class: fixed file locations, the language
 * code, window message ids, I/O point indexes and counts, result codes with display colors, and
 * plain coordinate structs. Nothing here runs logic, and only the _LANGUAGE field can be
 * reassigned at run time.
 */
using System.Drawing;
using LotusAPI;

namespace Weldefen
{
    public class ASDef
    {
        public static readonly string _INI_PATH = @"C:\ATM\InitFiles_BrabeNia";
        public static readonly string _INI_FILE = @"C:\ATM\InitFiles_BrabeNia\BrabeNia.ini";
        public static readonly string _CAM_FILE = @"C:\ATM\InitFiles_BrabeNia\BrabeNia.cam.ini";
        public static readonly string _XML_LANGUAGE = @"C:\ATM\InitFiles_BrabeNia\Language.xml";

        public static string _LANGUAGE = "kor";

        /// <summary>
        /// This is static readonly rather than const, so unlike the ids below it cannot be a switch
        /// case label.
        /// </summary>
        public static readonly int _WM_LOAD_INI = 202;

        // MAX 2048 //
        public const int _WM_USER = 1024;
        /// <summary>
        /// Each id is an offset from _WM_USER, e.g. 1024 + 10 = 1034 here, which keeps them in the
        /// range Windows leaves for application messages.
        /// </summary>
        public const int _WM_CHANGE_DI = _WM_USER + 10;
        public const int _WM_CHANGE_DO = _WM_USER + 11;
        public const int _WM_LOAD_FILEDEL = _WM_USER + 14;
        public const int _WM_LOAD_SEQNO = _WM_USER + 206;
        public const int _WM_PASSWORD_CHECK = _WM_USER + 17;

        // ENGINEER MMI DEFINE //
        public const int _POINT_COUNT = 12;
        public const int _OFFSET_COUNT = 1;
        public const int _LIMIT_COUNT = 1;

        public const int _MAX_LIGHT_CONTROL = 2;
        public const int _PMALIGN_TRAIN_ALGORITHM = 2;
        public const int _DELAY_LIGHT_CONTROL = 150;// 광원 전원을 키면 광원 숫자 만큼 일정 시간 차이를 다르게 하지 않으면 광원 예약 Command가 동시에 들어가서 불안정한 문제 발생

        // 장비운전조건 ini 파일 저장 상태 //
        public const uint _DI = 0;
        public const uint _DO = 1;

        public const int _MAX_PLC_DI = 100;
        /// <summary>
        /// Only Over has an explicit value, so the rest count up: NG -1, NO 0, OK 1, Pass 2.
        /// </summary>
        public enum _emResult
        {
            Over = -2,
            NG,
            NO,
            OK,
            Pass,
        }

        /// <summary>
        /// One color per _emResult member in declaration order; because Over is -2, a result plus 2
        /// gives its position, e.g. OK = 1 maps to index 3, GreenYellow.
        /// </summary>
        public readonly static Color[] pclrResult = new Color[]
        {
            Color.Indigo,
            Color.Red,
            Color.Gray,
            Color.GreenYellow,
            Color.OrangeRed
        };

        /// <summary>
        /// As a value type, a new instance has every member at zero.
        /// </summary>
        public struct _stRobotShift
        {
            public double dX;
            public double dY;
            public double dZ;

            public double dAX;
            public double dAY;
            public double dAZ;
        }

        public struct _stXY
        {
            public double dX;
            public double dY;
        }

        public struct _stXYZ
        {
            public double dX;
            public double dY;
            public double dZ;
        }

        public const int _MAX_PLC_DO = 6;

        /// <summary>
        /// Every input index here, 50 to 92, is below _MAX_PLC_DI, 100.
        /// </summary>
        public const int _DI_BODY = 50; //CED001
        public const int _DI_BODY_NO = 52; //GAMS003
        public const int _DI_COLOR = 59; //CEG022_002
        public const int _DI_TRUNK = 71; //CEG031_001
        public const int _DI_EXPORT = 73; //CEG034_001
        public const int _DI_LFMODE = 75; //CEG036_001
        public const int _DI_REPAIR_TAXI = 76; //CEG037_001
        public const int _DI_BRIGHT = 85; //CEU010_001
        public const int _DI_HEV = 86; //CEU011_001
        public const int _DI_CURTAIN = 91; //ZZZ0_012
        public const int _DI_FENDER = 92; //ZZZ0_013

        public const int _DI_TRIGGER = 0;
        public const int _DI_START = 1;
        public const int _DI_COMM_CEHCK = 2;
        public const int _DI_LAMP_RESET = 3;


        /// <summary>
        /// Output positions 0, 1, 2 and 5 all fall below _MAX_PLC_DO, 6.
        /// </summary>
        public const int _DO_COMPLETE = 0;
        public const int _DO_OK_NG = 1;
        public const int _DO_INTI = 2;
        public const int _DO_PC_RUN = 5;

        public const int _DO_BIT_PC_RUN = 0;

        public const int _LAMP_RED = 0;
        public const int _LAMP_YELLOW = 1;
        public const int _LAMP_GREEN = 2;
        public const int _LAMP_SOUND = 3;
    }
}
