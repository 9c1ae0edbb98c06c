using System.IO;

namespace Lid57x_toolbox
{
    /// <summary>
    /// A tool program the toolbox can start: its name and the full path of its executable.
    /// </summary>
    internal class Tool
    {
        public string Name { get; private set; }

        public string Filename { get; private set; }

        public Tool(string name, string filename)
        {
            Name = name;
            // The paths are written with Windows separators; the program started must know its own folder.
            Filename = filename.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
