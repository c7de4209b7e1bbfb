/*
 * Add-in entry class that MicroStation loads for the CreateFileORD MDL task. It keeps its single
 * instance in a static field so KeyinCommands can attach dialogs to it, and Run only subscribes
 * empty reload and unload handlers before returning 0.
 */
using System;
using Bentley.MstnPlatformNET;
using Bentley.MstnPlatformNET.WinForms;
using Microsoft.Win32;
using Bentley.Interop.MicroStationDGN;
using Bentley.DgnPlatformNET;
using System.Windows.Forms;
using Bentley.MstnPlatformNET.InteropServices;

namespace CreateFileORD
{
    [AddIn(MdlTaskID = "CreateFileORD")]
    internal sealed class Program : AddIn
    {
        /// <summary>
        /// Instance and Addin return the same object, which the constructor sets; both stay null
        /// until MicroStation constructs the add-in.
        /// </summary>
        internal static Program Instance => Addin;
        public static Program Addin = null;

        private Program(IntPtr mdlDesc) : base(mdlDesc)
        {
			// Perform initialization.
			Addin = this; 
        }        

        protected override int Run(String[] commandLine)
        {
            ReloadEvent += CreateFileORD_ReloadEvent;
            UnloadedEvent += CreateFileORD_UnloadedEvent;

            return 0;
        }

        private void CreateFileORD_ReloadEvent(AddIn sender, AddIn.ReloadEventArgs eventArgs)
        {
        }

        private void CreateFileORD_UnloadedEvent(AddIn sender, AddIn.UnloadedEventArgs eventArgs)
        {
        }

        protected override void OnUnloading(AddIn.UnloadingEventArgs eventArgs)
        {
            base.OnUnloading(eventArgs);
        }

        private static global::System.Resources.ResourceManager resourceManager
        {
            get
            {
                return global::CreateFileORD.Properties.Resources.ResourceManager;
            }
        }
    }
}
