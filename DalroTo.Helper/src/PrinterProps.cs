/*
 * Wraps printer capability lists and finishing options and exposes them read-only. At
 * construction, the form, tray, resolution and color lists each pass through filterDefaultValue.
 * It strips the leading '*' from the first marked entry and, when that entry starts with digits,
 * records the number as that list's default. Comments are kept as given. Finishing capabilities
 * are looked up by numeric key in a dictionary, and CapData lists named codes.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DalroTo.Helper
{
    public class PrinterProps
    {
        public enum CapData
        {
            DefNUpDirection = 0x50,
            CapNUpDirection = 0xa2,
            DefNUp = 0x40,
            CapNUp = 0x92,
            DefBindGutterSet = 0x82,
            CapBindGutterMax = 0x72,
            CapBindGutterMin = 0x62,
            DefBind = 0x30,
            CapBind = 0x52,
            DefStapleAngleSet = 0x11,
            CapStapleSheetMax = 0x42,
            DefStaple = 0x20,
            CapStaple = 0x32,
            DefPunch = 0x10,
            CapPunch = 0x22,
            CapAvailable = 0x12
        }

        private string[] m_arrstrFormData;
        private string[] m_arrstrTrayData;
        private string[] m_arrstrResolutionData;
        private string[] m_arrstrComment;
        private string[] m_arrstrNumColors;
        /// <summary>
        /// These stay zero unless a '*' entry beginning with digits is found in the matching list.
        /// </summary>
        private uint m_dwDefaultForm;
        private uint m_dwDefaultTray;
        private uint m_dwDefaultResolution;
        private uint m_dwDefaultColors;
        private uint m_dwOptions;
        /// <summary>
        /// Maps a capability code to its value; a missing key means the capability is not
        /// available.
        /// </summary>
        private Dictionary<uint, uint> m_FinOptions;

        internal PrinterProps(string[] arrstrTrayData, string[] arrstrFormData, string[] arrstrResolutionData, string[] arrstrComment, string[] arrstrNumColors, uint dwOptions,
            Dictionary<uint, uint> FinOptions)
        {
            // Defaults are filled through ref. Every list passed through here must be non-null,
            // because filterDefaultValue clones it.
            m_arrstrFormData = filterDefaultValue(arrstrFormData, ref m_dwDefaultForm);
            m_arrstrTrayData = filterDefaultValue(arrstrTrayData, ref m_dwDefaultTray);
            m_arrstrResolutionData = filterDefaultValue(arrstrResolutionData, ref m_dwDefaultResolution);
            m_arrstrComment = arrstrComment;
            m_arrstrNumColors = filterDefaultValue(arrstrNumColors, ref m_dwDefaultColors);
            m_dwOptions = dwOptions;
            m_FinOptions = FinOptions;
        }

        // プロパティ------------------------------
        public String[] FormData
        {
            get { return m_arrstrFormData; }
        }

        public String[] TrayData
        {
            get { return m_arrstrTrayData; }
        }

        public String[] ResolutionData
        {
            get { return m_arrstrResolutionData; }
        }

        public String[] NumColors
        {
            get { return m_arrstrNumColors; }
        }

        public uint Options
        {
            get { return m_dwOptions; }
        }

        public uint DefaultForm
        {
            get { return m_dwDefaultForm; }
        }

        public uint DefaultTray
        {
            get { return m_dwDefaultTray; }
        }

        public uint DefaultResolution
        {
            get { return m_dwDefaultResolution; }
        }

        public String[] Comments
        {
            get { return m_arrstrComment; }
        }

        // メソッド--------------------------------
        public bool IsCapAvailable(uint uCapability)
        {
            // A null dictionary passed to the constructor makes this and GetCapValue throw.
            return m_FinOptions.ContainsKey(uCapability);
        }

        public uint GetCapValue(uint uCapability)
        {
            // Returns 0 for a missing key, so a 0 result does not tell a missing key from a stored
            // zero; IsCapAvailable does.
            return m_FinOptions.ContainsKey(uCapability) ? m_FinOptions[uCapability] : default(uint);
        }

        // '*'始まりであればデフォルト値として'*'を取り除き、再配列したもの
        private static string[] filterDefaultValue(string[] arrstrValues, ref uint dwDefault)
        {
            string[] arrstrResults = null;
            Match RegResult = null;
            string strNewValue = null;

            // The clone keeps the caller's array unchanged when the asterisk is removed.
            arrstrResults = (string[])arrstrValues.Clone();

            // Only the first entry starting with '*' is handled; any later ones keep their
            // asterisk.
            int iIndexAsterix = Array.FindIndex(arrstrResults, startsWithAsterix);
            if (iIndexAsterix >= 0)
            {
                arrstrResults[iIndexAsterix] = arrstrResults[iIndexAsterix].Substring(1);
                Regex r = new Regex("^(?<Number>[0-9]+)($|,)", RegexOptions.Compiled);
                // The digits must run to the end or to a comma. For example, "*600,600" becomes
                // "600,600" and sets the default to 600. "*Letter" and "*12x" lose the asterisk
                // but leave the default unchanged.
                if (Regex.IsMatch(arrstrResults[iIndexAsterix], "^(?<Number>[0-9]+)($|,)"))
                {
                    // マッチ結果が得られた時
                    RegResult = r.Match(arrstrResults[iIndexAsterix]);
                    // 抜き出した値をuint値に変換
                    strNewValue = RegResult.Result("${Number}");
                    // Convert.ToUInt32 throws OverflowException for digit runs above the uint
                    // range, such as 4294967296.
                    dwDefault = Convert.ToUInt32(strNewValue);
                }
            }

            return arrstrResults;
        }

        // 配列のイテレータ(条件にマッチするものがあったらBoolを返す) のサブルーチンとして使われている
        // "*"で始まるかどうかを判断する
        private static bool startsWithAsterix(string s)
        {
            // Null or empty entries count as unmarked rather than throwing.
            return !string.IsNullOrEmpty(s) && s.StartsWith("*");
        }
    }
}
