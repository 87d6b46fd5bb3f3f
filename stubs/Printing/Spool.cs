// Stand-in for the Windows print spooler (System.Printing) and for the WMI print-job events (System.Management);
// it is neither, and no printer prints. The spool is the folder named by the environment variable PRINT_SPOOL:
// one subfolder per printer, one file "<job id>.job" per job, with the lines
//   Document=<name>  Owner=<user>  Pages=<n>  Submitted=<yyyy-MM-ddTHH:mm:ss>  Paused=<True|False>
// To print is to write such a file. Pause and Resume rewrite its Paused line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Printing
{
    internal static class Spool
    {
        internal static string Folder
        {
            get { return Environment.GetEnvironmentVariable("PRINT_SPOOL"); }
        }

        internal static Dictionary<string, string> Read(string file)
        {
            return File.ReadAllLines(file).Where(l => l.Contains("="))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
        }
    }

    /// <summary>Base of the spool objects: they hold no open handle here, so Dispose has nothing to release.</summary>
    public abstract class PrintSystemObject : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class PrintServer : PrintSystemObject
    {
        public PrintServer(string path)
        {
            Name = path;
        }

        public string Name { get; private set; }

        public PrintQueue GetPrintQueue(string printQueueName)
        {
            if (!Directory.Exists(Path.Combine(Spool.Folder, printQueueName)))
                throw new ArgumentException("Printer not found: " + printQueueName);
            return new PrintQueue(this, printQueueName);
        }
    }

    public class PrintQueue : PrintSystemObject
    {
        internal PrintQueue(PrintServer server, string name)
        {
            HostingPrintServer = server;
            FullName = name;
        }

        public PrintServer HostingPrintServer { get; private set; }
        public string FullName { get; private set; }

        public PrintSystemJobInfo GetJob(int jobId)
        {
            return new PrintSystemJobInfo(this, jobId);
        }
    }

    public class PrintSystemJobInfo : PrintSystemObject
    {
        private readonly string file;

        internal PrintSystemJobInfo(PrintQueue queue, int jobId)
        {
            file = Path.Combine(Path.Combine(Spool.Folder, queue.FullName), jobId + ".job");
            Dictionary<string, string> job = Spool.Read(file);
            HostingPrintQueue = queue;
            JobIdentifier = jobId;
            Name = job["Document"];
            Submitter = job["Owner"];
            NumberOfPages = int.Parse(job["Pages"], CultureInfo.InvariantCulture);
            TimeJobSubmitted = DateTime.ParseExact(job["Submitted"], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        public int JobIdentifier { get; private set; }
        public string Name { get; private set; }
        public string Submitter { get; private set; }
        public int NumberOfPages { get; private set; }
        public DateTime TimeJobSubmitted { get; private set; }
        public PrintQueue HostingPrintQueue { get; private set; }

        public PrintServer HostingPrintServer
        {
            get { return HostingPrintQueue.HostingPrintServer; }
        }

        public void Pause()
        {
            SetPaused(true);
        }

        public void Resume()
        {
            SetPaused(false);
        }

        private void SetPaused(bool paused)
        {
            string[] lines = File.ReadAllLines(file).Where(l => !l.StartsWith("Paused=")).ToArray();
            File.WriteAllLines(file, lines.Concat(new[] { "Paused=" + paused }));
        }
    }
}

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }

        /// <summary>Makes sure the spool folder is there.</summary>
        public void Connect()
        {
            Directory.CreateDirectory(System.Printing.Spool.Folder);
        }
    }

    public class EventQuery
    {
        public EventQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; private set; }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class ManagementBaseObject
    {
        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            Properties = properties.ToDictionary(p => p.Key, p => new PropertyData(p.Value));
        }

        public IDictionary<string, PropertyData> Properties { get; private set; }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; private set; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    /// <summary>
    /// Watches the spool for new print jobs ("__InstanceCreationEvent ... 'Win32_PrintJob'"): it polls at the
    /// query's WITHIN interval and raises EventArrived once for each job file that appears after Start, on a
    /// background thread, with TargetInstance holding JobId, Caption ("printer, job id"), Document and Owner.
    /// </summary>
    public class ManagementEventWatcher
    {
        private readonly EventQuery query;

        public ManagementEventWatcher(ManagementScope scope, EventQuery query)
        {
            this.query = query;
        }

        public event EventArrivedEventHandler EventArrived;

        public void Start()
        {
            Match within = Regex.Match(query.QueryString, @"WITHIN\s+([0-9.]+)", RegexOptions.IgnoreCase);
            int interval = (int)(1000 * (within.Success ? double.Parse(within.Groups[1].Value, CultureInfo.InvariantCulture) : 1));
            string spool = System.Printing.Spool.Folder;
            HashSet<string> seen = new HashSet<string>(Jobs(spool));
            Thread poll = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(interval);
                    foreach (string file in Jobs(spool).Where(seen.Add))
                        Raise(file);
                }
            });
            poll.IsBackground = true;
            poll.Start();
        }

        private static IEnumerable<string> Jobs(string spool)
        {
            return Directory.GetFiles(spool, "*.job", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        private void Raise(string file)
        {
            Dictionary<string, string> job = System.Printing.Spool.Read(file);
            string id = Path.GetFileNameWithoutExtension(file);
            ManagementBaseObject instance = new ManagementBaseObject(new Dictionary<string, object>
            {
                { "JobId", int.Parse(id, CultureInfo.InvariantCulture) },
                { "Caption", Path.GetFileName(Path.GetDirectoryName(file)) + ", " + id },
                { "Document", job["Document"] },
                { "Owner", job["Owner"] }
            });
            if (EventArrived != null)
                EventArrived(this, new EventArrivedEventArgs(new ManagementBaseObject(new Dictionary<string, object> { { "TargetInstance", instance } })));
        }
    }
}
