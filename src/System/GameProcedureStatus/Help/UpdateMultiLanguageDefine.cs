/*
 * Holds the localization keys for the hot-update and resource-check screens. Each constant's value
 * is identical to its name, and the procedures and CheckViewCtrl pass these keys to
 * Localization.Get to get the text they display.
 */
namespace System.GameProcedureStatus.Help
{
    public class UpdateMultiLanguageDefine
    {
        public const string HOTFIX_COMMON_1 = "HOTFIX_COMMON_1";
        public const string HOTFIX_COMMON_2 = "HOTFIX_COMMON_2";
        public const string HOTFIX_COMMON_3 = "HOTFIX_COMMON_3";
        public const string HOTFIX_COMMON_4 = "HOTFIX_COMMON_4";
        public const string HOTFIX_COMMON_5 = "HOTFIX_COMMON_5";
        public const string HOTFIX_COMMON_6 = "HOTFIX_COMMON_6";
        public const string HOTFIX_COMMON_7 = "HOTFIX_COMMON_7";
        public const string HOTFIX_COMMON_8 = "HOTFIX_COMMON_8";
        public const string HOTFIX_COMMON_9 = "HOTFIX_COMMON_9";
        public const string HOTFIX_COMMON_101 = "HOTFIX_COMMON_101";
        public const string HOTFIX_COMMON_102 = "HOTFIX_COMMON_102";
        public const string HOTFIX_COMMON_103 = "HOTFIX_COMMON_103";
        public const string HOTFIX_COMMON_104 = "HOTFIX_COMMON_104";
        public const string HOTFIX_COMMON_105 = "HOTFIX_COMMON_105";
        public const string HOTFIX_COMMON_106 = "HOTFIX_COMMON_106";
        /// <summary>
        /// CheckViewCtrl's download tip uses HOTFIX_COMMON_201 as a format string, with the file
        /// count as argument 0 and the size text as argument 1.
        /// </summary>
        public const string HOTFIX_COMMON_201 = "HOTFIX_COMMON_201";
        public const string HOTFIX_COMMON_203 = "HOTFIX_COMMON_203";
        public const string HOTFIX_COMMON_204 = "HOTFIX_COMMON_204";
        public const string HOTFIX_COMMON_205 = "HOTFIX_COMMON_205";
        public const string HOTFIX_COMMON_206 = "HOTFIX_COMMON_206";
        public const string HOTFIX_COMMON_207 = "HOTFIX_COMMON_207";
        public const string HOTFIX_COMMON_208 = "HOTFIX_COMMON_208";

        /// <summary>
        /// In this code, 207, 208 and 209 are the status lines for verifying, unzipping and
        /// checking updates. 212 labels the res.zip copy progress, and 213 and 214 format the local
        /// and remote version lines.
        /// </summary>
        public const string HOTFIX_COMMON_209 = "HOTFIX_COMMON_209";
        public const string HOTFIX_COMMON_210 = "HOTFIX_COMMON_210";
        public const string HOTFIX_COMMON_211 = "HOTFIX_COMMON_211";
        public const string HOTFIX_COMMON_212 = "HOTFIX_COMMON_212";
        public const string HOTFIX_COMMON_213 = "HOTFIX_COMMON_213";
        public const string HOTFIX_COMMON_214 = "HOTFIX_COMMON_214";

    }
}
