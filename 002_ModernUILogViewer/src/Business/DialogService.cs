/*
 * Holds four string constants and declares a dialog service that returns a save path, an array of
 * opened paths, or one log-file path.
 */
using Microsoft.Win32;

namespace ModernUILogViewer.Business
{
    public static class DialogServiceNS
    {
        public const string DLG_OPEN_EXE_FILE = "dlgOpenExeFile";
        public const string DLG_OPEN_LOG_FILE = "dlgOpenLogFile";
        public const string DLG_OPEN_MULTIPLE_LOG_FILES = "dlgOpenMultipleLogFiles";
        public const string DLG_OPEN_SAVE_INI_FILE = "OpenSaveIniFile";
    }

    public interface IDialogService
    {
        string SaveFile();
        string[] OpenFile(bool multiselect);
        string OpenLogFile();
    }
}
