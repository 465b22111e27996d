/*
 * Gives typed names to reads through the inherited ReadValue: each method passes the section, key
 * and default straight through, and the default's type picks which ReadValue is called.
 */
using ObvoRo.CommonDefine;

namespace UTModule
{
    /// <summary>
    /// IniOper with the typed read names the callers use.
    /// </summary>
    public class IniFile : IniOper
    {
        public IniFile(string sFilePath) : base(sFilePath)
        {
        }

        public float ReadFloat(string Section, string Key, float DefualtValue)
        {
            return ReadValue(Section, Key, DefualtValue);
        }

        public int ReadInt(string Section, string Key, int DefualtValue)
        {
            return ReadValue(Section, Key, DefualtValue);
        }

        public bool ReadBool(string Section, string Key, bool DefualtValue)
        {
            return ReadValue(Section, Key, DefualtValue);
        }
    }
}
