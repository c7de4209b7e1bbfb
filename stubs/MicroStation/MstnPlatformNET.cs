// Stand-in for MicroStation's .NET API (Bentley.MstnPlatformNET): only the members that
// CreateFileORD calls, so that the add-in builds and runs without the CAD host.
using Bentley.DgnPlatformNET;
using Bentley.Interop.MicroStationDGN;
using Bentley.MstnPlatformNET.InteropServices;
using System;

namespace Bentley.MstnPlatformNET
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AddInAttribute : Attribute
    {
        public string MdlTaskID { get; set; }
    }

    public abstract class AddIn
    {
        public delegate void ReloadEventHandler(AddIn sender, ReloadEventArgs eventArgs);
        public delegate void UnloadedEventHandler(AddIn sender, UnloadedEventArgs eventArgs);

        public class ReloadEventArgs : EventArgs { }
        public class UnloadedEventArgs : EventArgs { }
        public class UnloadingEventArgs : EventArgs { }

        public event ReloadEventHandler ReloadEvent;
        public event UnloadedEventHandler UnloadedEvent;

        /// <summary>
        /// mdlDesc is ignored, and ReloadEvent and UnloadedEvent are never raised in this stub,
        /// unlike MicroStation, which raises them on reload and unload.
        /// </summary>
        protected AddIn(IntPtr mdlDesc) { }

        protected abstract int Run(string[] commandLine);

        protected virtual void OnUnloading(UnloadingEventArgs eventArgs) { }
    }

    public class Session
    {
        public static readonly Session Instance = new Session();

        public void NewDesignFile(string fileName)
        {
            Console.WriteLine("active: " + fileName);
            // Only ActiveDesignFile changes; no file is opened or checked.
            Utilities.ComApp.ActiveDesignFile = new DesignFile(fileName);
        }

        public DgnFile GetActiveDgnFile()
        {
            return new DgnFile(Utilities.ComApp.ActiveDesignFile.FullName);
        }
    }
}

namespace Bentley.MstnPlatformNET.InteropServices
{
    public static class Utilities
    {
        public static Application ComApp { get; } = new Application();
    }
}

namespace Bentley.MstnPlatformNET.WinForms
{
    /// <summary>
    /// There is no host main window here: attaching only keeps the add-in.
    /// </summary>
    public class Adapter : System.Windows.Forms.Form
    {
        private AddIn addIn;

        public void AttachAsTopLevelForm(AddIn addIn, bool persistent)
        {
            this.addIn = addIn;
        }
    }
}
