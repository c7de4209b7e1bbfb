// Stand-in for MicroStation: does the host's part of starting an add-in and no more.
// Host.exe <add-in DLL> <active design file> [arguments for Run]: creates the add-in's [AddIn] class,
// calls Run, opens the active design file, then passes each key-in read from standard input to the
// method that the add-in's embedded CommandTable.xml names.
using Bentley.Interop.MicroStationDGN;
using Bentley.MstnPlatformNET;
using Bentley.MstnPlatformNET.InteropServices;
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Host
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Assembly addInAssembly = Assembly.LoadFrom(args[0]);
            Type addInType = addInAssembly.GetTypes().First(t => t.IsDefined(typeof(AddInAttribute), false));
            BindingFlags instance = BindingFlags.Instance | BindingFlags.NonPublic;
            object addIn = Activator.CreateInstance(addInType, instance, null, new object[] { IntPtr.Zero }, null);
            addInType.GetMethod("Run", instance).Invoke(addIn, new object[] { args.Skip(2).ToArray() });
            Utilities.ComApp.OpenDesignFile(args[1], false, MsdV7Action.msdV7ActionAskUser);

            XNamespace keyinTree = "http://www.bentley.com/schemas/1.0/MicroStation/AddIn/KeyinTree.xsd";
            XElement[] handlers = XDocument.Load(addInAssembly.GetManifestResourceStream("CommandTable.xml"))
                .Descendants(keyinTree + "KeyinHandler").ToArray();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                XElement handler = handlers.FirstOrDefault(h => (line.Trim() + " ").StartsWith((string)h.Attribute("Keyin") + " ", StringComparison.OrdinalIgnoreCase));
                if (handler == null)
                {
                    Console.WriteLine("Unknown key-in: " + line);
                    continue;
                }

                string function = (string)handler.Attribute("Function");
                int dot = function.LastIndexOf('.');
                addInAssembly.GetType(function.Substring(0, dot))
                    .GetMethod(function.Substring(dot + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { line.Trim().Substring(((string)handler.Attribute("Keyin")).Length).Trim() });
            }
        }
    }
}
