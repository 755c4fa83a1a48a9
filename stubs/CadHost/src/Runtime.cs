// Stand-in for the CAD program's managed runtime members the add-ins use to declare commands and
// their start-up.
using System;

namespace Autodesk.AutoCAD.Runtime
{
    [Flags]
    public enum CommandFlags { Modal = 0, Transparent = 1, UsePickSet = 2, Redraw = 4, NoPerspective = 8, NoMultiple = 16, NoTileMode = 32, NoPaperSpace = 64, Session = 0x200000 }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandMethodAttribute : Attribute
    {
        public string GlobalName { get; }
        public CommandFlags Flags { get; }
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public CommandMethodAttribute(string globalName, CommandFlags flags) { GlobalName = globalName; Flags = flags; }
    }

    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}
