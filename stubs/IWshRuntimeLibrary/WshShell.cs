// Stand-in for the Windows Script Host COM library IWshRuntimeLibrary (there is no COM under
// Mono): only the shortcut members that 004 AutoStartHelper uses. Save() writes the shortcut as
// a small text file (freedesktop .desktop keys) at the path given to CreateShortcut.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string FullName { get; }
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        int WindowStyle { get; set; }
        string Description { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>Like the COM method, returns an untyped object that the caller casts.</summary>
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        public WshShortcut(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public string TargetPath { get; set; } = "";
        public string WorkingDirectory { get; set; } = "";
        public int WindowStyle { get; set; } = 1;
        public string Description { get; set; } = "";
        public string IconLocation { get; set; } = "";

        /// <summary>Writes the file; as with the COM object, a missing folder is an error.</summary>
        public void Save()
        {
            var text = new StringBuilder();
            text.Append("[Desktop Entry]\nType=Application\n");
            text.Append("Name=").Append(Description).Append('\n');
            text.Append("Exec=").Append(TargetPath).Append('\n');
            text.Append("Path=").Append(WorkingDirectory).Append('\n');
            text.Append("Icon=").Append(IconLocation).Append('\n');
            File.WriteAllText(FullName, text.ToString(), new UTF8Encoding(false));
        }
    }
}
