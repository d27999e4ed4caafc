/*
 * The add-in's event log: every message is raised to the subscribers (the log window, the
 * application) and kept, so that Flush can write the messages so far to a file.
 * In the namespace Ixberia, so that both Ixberia.Core and Ixberia.AddIn reach it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ixberia
{
    public enum MessageType
    {
        Info,
        Warning,
        Error
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageType MessageType { get; set; }
        public string Message { get; set; }
        public DateTime Timestamp { get; set; }
    }

    public static class EventLog
    {
        public static event EventHandler<MessageEventArgs> MessageEvent;

        private static readonly List<MessageEventArgs> messages = new List<MessageEventArgs>();

        public static void Message(string text, MessageType type)
        {
            var e = new MessageEventArgs { Message = text, MessageType = type, Timestamp = DateTime.Now };
            lock (messages) messages.Add(e);
            MessageEvent?.Invoke(null, e);
        }

        /// <summary>
        /// Writes every message so far, one a line, replacing the file.
        /// </summary>
        public static void Flush(string path)
        {
            lock (messages)
                File.WriteAllLines(path, messages.Select(m => $"{m.Timestamp:yyyy-MM-dd HH:mm:ss} {m.MessageType}: {m.Message}"));
        }
    }
}
