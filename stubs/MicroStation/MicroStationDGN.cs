// Stand-in for MicroStation's COM object model (Bentley.Interop.MicroStationDGN): only the members
// that CreateFileORD calls. Each call that changes the host's state writes a line to standard output.
using System;
using System.IO;

namespace Bentley.Interop.MicroStationDGN
{
    public enum MsdV7Action
    {
        msdV7ActionAskUser
    }

    public class ModelReference
    {
    }

    public class CadInputQueue
    {
        /// <summary>
        /// The host's key-ins are not rebuilt: the key-in is only written out.
        /// </summary>
        public void SendCommand(string keyin, bool dataPoint)
        {
            Console.WriteLine("key-in: " + keyin);
        }
    }

    public class DesignFile
    {
        private string title, author, company;

        internal DesignFile(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public ModelReference[] Models { get; } = { new ModelReference() };

        public string Title
        {
            get { return title; }
            set { title = value; Console.WriteLine("Title: " + value); }
        }

        public string Author
        {
            get { return author; }
            set { author = value; Console.WriteLine("Author: " + value); }
        }

        public string Company
        {
            get { return company; }
            set { company = value; Console.WriteLine("Company: " + value); }
        }
    }

    public class Application
    {
        public DesignFile ActiveDesignFile { get; internal set; }

        public CadInputQueue CadInputQueue { get; } = new CadInputQueue();

        /// <summary>
        /// readOnly and v7Action are ignored and the file is never checked or read, unlike
        /// MicroStation, which honours readOnly when it opens the file.
        /// </summary>
        public DesignFile OpenDesignFile(string fileName, bool readOnly, MsdV7Action v7Action)
        {
            Console.WriteLine("opened: " + fileName);
            return ActiveDesignFile = new DesignFile(fileName);
        }

        public DesignFile CreateDesignFile(string seedFile, string fileName, bool open)
        {
            File.Copy(seedFile, fileName, true);
            Console.WriteLine("created: " + fileName + " from " + seedFile);
            DesignFile designFile = new DesignFile(fileName);
            // open only sets ActiveDesignFile; nothing is loaded.
            if (open)
                ActiveDesignFile = designFile;
            return designFile;
        }
    }
}
