/*
 * Keeps two settings values in static fields that are read from Settings.Default once, when the
 * class is first used. The setters change only these fields. Nothing reaches Settings.Default
 * until SaveInfo copies both values back, so later changes made directly to Settings.Default are
 * not seen here.
 */
using RALVIBEX.Dal;
using RALVIBEX.Entitys;
using RALVIBEX.Dal.Base;
using RALVIBEX.Data;

namespace RALVIBEX.Bll
{
    public class SysInfo
    {
        private static string mTrialString = Settings.Default.TrialString;
        public static string TrialString
        {
             get { return mTrialString; }
            set { mTrialString = value; }
        }

        private static bool mFiveTipsString = Settings.Default.FiveTipsString;
        public static bool FiveTipsString
        {
            get { return mFiveTipsString; }
            set { mFiveTipsString = value; }
        }

        /// <summary>
        /// Writes the values set through the properties above to Settings.Default and saves it.
        /// </summary>
        public static void SaveInfo()
        {
            Settings.Default.TrialString = mTrialString;
            Settings.Default.FiveTipsString = mFiveTipsString;
       Settings.Default.Save();
        }
    }

}
