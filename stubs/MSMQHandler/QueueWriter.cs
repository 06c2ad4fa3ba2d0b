// Stand-in for MSMQHandler, the maker's library over Microsoft Message Queuing (a Windows service).
// Only the members the library calls. A queue path names a folder; each message is written whole as one file
// there, its label in the file name, so that a reader finds the raw bytes a queue consumer would get.
using System;
using System.IO;
using System.Threading;

namespace MSMQHandler
{
    public enum MessageFormat
    {
        ASCII
    }

    public class QueueWriter
    {
        public enum MessageFormat
        {
            Binary,
            Bytes
        }

        private static int messageCount;
        private readonly string queuePath;
        private readonly string label;

        public QueueWriter(string queuePath, MessageFormat format, string label, int queueFlag, int readWriteMode)
        {
            this.queuePath = queuePath;
            this.label = label;
        }

        public void WriteQueue(byte[] message)
        {
            Write(queuePath, label, message);
        }

        internal static void Write(string queuePath, string label, byte[] message)
        {
            Directory.CreateDirectory(queuePath);
            string name = string.Format("{0:yyyyMMddHHmmssfff}_{1:D6}_{2}.msg", DateTime.Now, Interlocked.Increment(ref messageCount), label);
            File.WriteAllBytes(Path.Combine(queuePath, name), message);
        }
    }

    public class OrdrEQueuewriter
    {
        private readonly string queuePath;

        public OrdrEQueuewriter(string queuePath, MessageFormat format, int mode)
        {
            this.queuePath = queuePath;
        }

        public void WriteMessage(byte[] message)
        {
            QueueWriter.Write(queuePath, "OrderRequest", message);
        }
    }
}
