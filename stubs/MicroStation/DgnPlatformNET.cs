// Stand-in for MicroStation's DgnPlatform API (Bentley.DgnPlatformNET): only the members that
// CreateFileORD calls. No DGN content is read or written; a file is only a path here.
using System;
using System.IO;

namespace Bentley.DgnPlatformNET
{
    public enum DgnFileOpenMode
    {
        ReadOnly,
        ReadWrite
    }

    public enum StatusInt
    {
        Success,
        Error
    }

    public enum WorkSetStatus
    {
        Success
    }

    public enum DgnSaveReason
    {
        ApplInitiated
    }

    public static class ConfigurationManager
    {
        public static string GetVariable(string name)
        {
            return Environment.GetEnvironmentVariable(name) ?? string.Empty;
        }
    }

    public class DgnDocument
    {
        internal string FileName;

        public static DgnDocument CreateForLocalFile(string fileName)
        {
            return new DgnDocument { FileName = fileName };
        }
    }

    public class DgnFileOwner
    {
        public DgnFile DgnFile { get; internal set; }
    }

    public class DgnFile
    {
        internal string FileName;
        internal bool Loaded;
        internal string WorkSetSource;

        internal DgnFile(string fileName)
        {
            FileName = fileName;
        }

        public static DgnFileOwner Create(DgnDocument document, DgnFileOpenMode openMode)
        {
            return new DgnFileOwner { DgnFile = new DgnFile(document.FileName) };
        }

        /// <summary>
        /// Succeeds only when the file exists.
        /// </summary>
        public StatusInt LoadDgnFile(out StatusInt openForWriteStatus)
        {
            Loaded = File.Exists(FileName);
            openForWriteStatus = Loaded ? StatusInt.Success : StatusInt.Error;
            return openForWriteStatus;
        }

        public void SetFullSaveFlag()
        {
        }

        /// <summary>
        /// Saves the changes: workset info written since the last save reaches the file here.
        /// </summary>
        public StatusInt ProcessChanges(DgnSaveReason reason)
        {
            if (WorkSetSource != null)
                Console.WriteLine("workset info written: " + FileName + " from " + WorkSetSource);
            WorkSetSource = null;
            return StatusInt.Success;
        }

        /// <summary>
        /// Changes that were not saved are lost.
        /// </summary>
        public void Release()
        {
            Loaded = false;
            WorkSetSource = null;
        }
    }

    public class DgnWorkSetInfo
    {
        private string source;

        public static bool ExistsOnDgnFile(DgnFile file)
        {
            return file.Loaded && File.Exists(file.FileName);
        }

        public static DgnWorkSetInfo ExtractFromDgnFile(DgnFile file)
        {
            return new DgnWorkSetInfo { source = file.FileName };
        }

        /// <summary>
        /// Held in memory until the target's changes are saved.
        /// </summary>
        public WorkSetStatus Write(DgnFile target)
        {
            target.WorkSetSource = source;
            return WorkSetStatus.Success;
        }
    }
}
