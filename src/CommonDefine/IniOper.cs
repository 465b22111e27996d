/*
 * Reads and writes keys of one INI file through the Windows profile-string functions in kernel32.
 * Each instance is bound to a single path. The typed ReadValue overloads fetch the raw text into
 * one shared buffer and parse it, falling back to the caller's default. The WriteValue overloads
 * convert the value with ToString before writing.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;


namespace ObvoRo.CommonDefine
{
    public class IniOper
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        private string m_sFilePath;        //檔案路徑
        private System.Text.StringBuilder m_sbValue;        //設定一個string直面寫入MaxValue
        private int m_nReadBuf;            //設定ReadBuffer大小
        public IniOper(string sFilePath)
        {
            m_sFilePath = sFilePath;
            // String reads may return up to 511 characters. The int, bool and float reads pass 255
            // instead, so their text is cut at 254 characters.
            m_nReadBuf = 512;
            m_sbValue = new System.Text.StringBuilder(m_nReadBuf);
        }





        #region Read
        public string ReadValue(string sSection, string sKey, string DefualtValue)
        {
            m_sbValue.Remove(0, m_sbValue.Length);
            // The empty default means a missing key and a key with an empty value both copy zero
            // characters, so both return DefualtValue.
            if (GetPrivateProfileString(sSection, sKey, "", m_sbValue, m_nReadBuf, m_sFilePath) == 0)
            {
                return DefualtValue;
            }
            return m_sbValue.ToString();
        }
        public int ReadValue(string Section, string Key, int DefualtValue)
        {
            m_sbValue.Remove(0, m_sbValue.Length);
            GetPrivateProfileString(Section, Key, "", m_sbValue, 255, m_sFilePath);
            int Value;
            // A missing key leaves the buffer empty, which fails to parse, so the default comes
            // back. "12" gives 12, while "12.5" or "abc" gives the default.
            if (int.TryParse(m_sbValue.ToString(), out Value))
            {
                return Value;
            }
            else
                return DefualtValue;
        }
        public bool ReadValue(string Section, string Key, bool DefualtValue)
        {
            m_sbValue.Remove(0, m_sbValue.Length);
            GetPrivateProfileString(Section, Key, "", m_sbValue, 255, m_sFilePath);
            bool Value;
            // bool.TryParse accepts "True" or "false" in any case, which matches the
            // "True"/"False" text the bool WriteValue stores.
            if (bool.TryParse(m_sbValue.ToString(), out Value))
            {
                return Value;
            }
            else
                return DefualtValue;
        }
        public float ReadValue(string Section, string Key, float DefualtValue)
        {
            m_sbValue.Remove(0, m_sbValue.Length);
            GetPrivateProfileString(Section, Key, "", m_sbValue, 255, m_sFilePath);
            float Value;
            // Parsing uses the current culture, as does the float ToString in WriteValue, so the
            // decimal separator matches between writes and reads under the same culture.
            if (float.TryParse(m_sbValue.ToString(), out Value))
            {
                return Value;
            }
            else
                return DefualtValue;
        }
        #endregion

        #region Write
        public void WriteValue(string sSection, string sKey, string sValue)
        {
            // Each write goes straight to the file through kernel32; no value is cached in this
            // object.
            WritePrivateProfileString(sSection, sKey, sValue, m_sFilePath);
        }

        public void WriteValue(string sSection, string sKey, int nValue)
        {
            WritePrivateProfileString(sSection, sKey, nValue.ToString(), m_sFilePath);
        }

        public void WriteValue(string sSection, string sKey, float fValue)
        {
            WritePrivateProfileString(sSection, sKey, fValue.ToString(), m_sFilePath);
        }
        public void WriteValue(string sSection, string sKey, double fValue)
        {
            WritePrivateProfileString(sSection, sKey, fValue.ToString(), m_sFilePath);
        }
        public void WriteValue(string sSection, string sKey, bool bValue)
        {
            WritePrivateProfileString(sSection, sKey, bValue.ToString(), m_sFilePath);
        }
        #endregion



    }
}
