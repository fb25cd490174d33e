/*
 * Contract for a settings store addressed by section and key, with string, int and bool writers
 * and readers whose optional defaults callers supply.
 */
namespace TorroLor.Common.Config
{
    public interface IConfig
    {
        void WriteString(string section, string key, string value);

        void WriteInt(string section, string key, int value);

        void WriteBool(string section, string key, bool value);

        string ReadString(string section, string key, string defaultValue = "");

        int ReadInt(string section, string key, int defaultValue = 0);

        bool ReadBool(string section, string key, bool defaultValue = false);
    }
}
