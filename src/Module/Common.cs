/*
 * Holds the program-wide constants, the shared serial port and settings objects, and the localized
 * string lookup used by the forms.
 */
using System.Resources;

namespace PowerUnitBeltType_PC_Software.Module
{
    ////////////////////////////////////////////////////////////
    //Name		: Common
    //Description:定数・文字列テーブル・通信と設定の共通部
    ////////////////////////////////////////////////////////////
    public static class Common
    {
        public const string D_KIND_NAME = "PowerUnitBeltType";
        public const int D_COMM_TIME_OUT_SHORT = 1000;          // ms

        /// <summary>
        /// Limits in mm: advance and retreat pitches must lie between Stroke_MIN and Stroke_MAX,
        /// and the overall stroke between Stroke_MIN and Para_Stroke_Max.
        /// </summary>
        public const int Stroke_MIN = 1;                        // mm
        public const int Stroke_MAX = 1000;
        public const int Stroke_MAX_42L = 1500;
        public const int Stroke_MAX_50L = 2000;
        public const int Para_Stroke_Max = 2000;

        /// <summary>
        /// Limits in seconds; timers are sent to the unit in tenths, so 99.9 becomes 999, 03E7 in
        /// hex.
        /// </summary>
        public const double TIM_Min = 0;                        // s
        public const double TIM_Max = 99.9;
        public const double Para_TIM_Min = 0;
        public const double Para_TIM_Max = 99.9;

        public enum DropFileType { Non, Parameter }

        /// <summary>
        /// GetResourceStr turns each of these IDs into a key such as PWR_053.
        /// </summary>
        public const int PWR_019 = 19;
        public const int PWR_020 = 20;
        public const int PWR_021 = 21;
        public const int PWR_034 = 34;
        public const int PWR_035 = 35;
        public const int PWR_036 = 36;
        public const int PWR_046 = 46;
        public const int PWR_047 = 47;
        public const int PWR_048 = 48;
        public const int PWR_049 = 49;
        public const int PWR_050 = 50;
        public const int PWR_051 = 51;
        public const int PWR_052 = 52;
        public const int PWR_053 = 53;      // 書き込み完了
        public const int PWR_054 = 54;      // 通信エラー
        public const int PWR_055 = 55;
        public const int PWR_056 = 56;      // ユニットエラー
        public const int PWR_076 = 76;
        public const int PWR_079 = 79;
        public const int PWR_080 = 80;
        public const int PWR_081 = 81;
        public const int PWR_082 = 82;
        public const int PWR_093 = 93;
        public const int PWR_199 = 199;
        public const int PWR_200 = 200;
        public const int PWR_201 = 201;
        public const int PWR_202 = 202;
        public const int PWR_205 = 205;
        public const int PWR_206 = 206;
        public const int PWR_207 = 207;
        public const int PWR_208 = 208;
        public const int PWR_209 = 209;

        /// <summary>
        /// Both objects are shared by the whole program; FrmMain locks on g_Comm around opening and
        /// sending, so the connect thread and a write never overlap.
        /// </summary>
        public static CommPort g_Comm = new CommPort();
        public static SystemInfo g_SystemInfo = new SystemInfo();

        /// <summary>
        /// Index 0 is the Japanese table and index 1 the English one, matching nLanguage.
        /// </summary>
        private static ResourceManager[] m_Strings = {
            new ResourceManager("PowerUnitBeltType_PC_Software.Module.StringsJP", typeof(Common).Assembly),
            new ResourceManager("PowerUnitBeltType_PC_Software.Module.StringsEN", typeof(Common).Assembly) };

        ////////////////////////////////////////////////////////////
        //Name		: GetResourceStr()
        //Argument	: nId 文字列ID
        //Description:設定言語の文字列を文字列テーブルから取得
        ////////////////////////////////////////////////////////////
        public static string GetResourceStr(int nId)
        {
            // Any nLanguage other than 1 falls back to the Japanese table; the ID is zero-padded
            // to three digits, so 56 looks up PWR_056.
            return m_Strings[g_SystemInfo.nLanguage == 1 ? 1 : 0].GetString("PWR_" + nId.ToString("000"));
        }
    }
}
