/*
 * Logs to a file asynchronously. Each call captures a timestamp and the caller's member name into
 * an entry, queues it and wakes one background task that the constructor starts. That task sleeps
 * on a semaphore capped at one permit. When woken, it drains every queued entry into the stream as
 * a text line with JSON-serialized data, then flushes. Callers never touch the file, and the
 * background task is the only reader of the queue.
 */
using EsiSharp;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace GalraTec.Core;

public class Logger : IEsiLogger
{
    private enum LogEntryType
    {
        Error,
        Warning,
        Info,
        Debug,
    }

    private readonly StreamWriter _file;
    /// <summary>
    /// Starts at zero with a maximum of one, so it works as a wake-up flag: many Signal calls made
    /// before the writer runs collapse into one wake-up, and the drain loop still picks up every
    /// queued entry.
    /// </summary>
    private readonly SemaphoreSlim _asyncLock = new SemaphoreSlim(0, 1);
    private readonly ConcurrentQueue<LogEntry> _logQueue = new ConcurrentQueue<LogEntry>();

    public Logger(FileStream file)
    {
        _file = new StreamWriter(file, Encoding.UTF8);

        _ = Task.Run(ProcessQueue);
    }

    private async Task ProcessQueue()
    {
        // Queues the startup line and signals, so the first wait below returns at once.
        Info("GalraTec Logger started.");

        while (true)
        {
            // An entry queued after the inner loop has emptied the queue finds the count at zero
            // and releases it, so it is written on the next pass.
            await _asyncLock.WaitAsync().ConfigureAwait(false);

            while (_logQueue.TryDequeue(out var entry))
            {
                var data = string.Empty;
                if (entry.Data != null)
                {
                    try
                    {
                        data = JsonSerializer.Serialize(entry.Data);
                    }
                    catch (Exception ex)
                    {
                        // If the serializer rejects the data, the exception type and message are
                        // written in its place, so one bad entry does not stop the loop.
                        data = $"<not serializable: {ex.GetType().Name}: {ex.Message}>";
                    }
                }

                // Each line holds the level name, the UTC time with five fractional digits, the
                // calling member, the message and [Data:...]; when an exception is present, its
                // ToString follows on its own line.
                if (entry.Ex == null)
                {
                    await _file.WriteAsync($"{entry.Direction} {entry.UtcTimeStamp.ToString("yyyy-MM-ddTHH:mm:ss.fffff")} {entry.Caller} {entry.Message} [Data:{data}]\n").ConfigureAwait(false);
                }
                else
                {
                    await _file.WriteAsync($"{entry.Direction} {entry.UtcTimeStamp.ToString("yyyy-MM-ddTHH:mm:ss.fffff")} {entry.Caller} {entry.Message} [Data:{data}]\n{entry.Ex}\n").ConfigureAwait(false);
                }
            }
            // Flushes once per drained batch rather than once per line.
            await _file.FlushAsync().ConfigureAwait(false);
        }
    }

    private void Signal()
    {
        // Two threads can both see a count of zero. The second Release then throws
        // SemaphoreFullException, which is caught here so the logging call itself does not fail.
        if (_asyncLock.CurrentCount == 0)
        {
            try
            {
                _asyncLock.Release();
            }
            catch(SemaphoreFullException ex)
            {
                Info("Signal logger thread", ex);
            }
        }
    }

    private class LogEntry
    {
        public DateTime UtcTimeStamp;
        public LogEntryType Direction;
        public string? Caller;
        public string? Message;
        public object? Data;
        public Exception? Ex;

        internal LogEntry(LogEntryType direction, string msg, object? data, string? caller)
        {
            // The time is taken when the entry is created on the caller's thread, not when it is
            // written, so queue delay does not shift the logged times.
            UtcTimeStamp = HiResClock.UtcDateTimeNow;
            Direction = direction;
            Message = msg;
            Data = data;
            Caller = caller;
        }

        internal LogEntry(LogEntryType direction, string msg, Exception? ex, object? data, string? caller)
        {
            UtcTimeStamp = HiResClock.UtcDateTimeNow;
            Direction = direction;
            Message = msg;
            Ex = ex;
            Data = data;
            Caller = caller;
        }
    }

    /// <summary>
    /// Uses the exception's own message as the log message.
    /// </summary>
    public void Error(Exception ex, object? data = null, [CallerMemberName] string? recordCallerName = null)
    {
        _logQueue.Enqueue(new LogEntry(LogEntryType.Error, ex.Message, ex, data, recordCallerName));
        Signal();
    }

    public void Error(string msg, Exception ex, object? data = null, [CallerMemberName] string? recordCallerName = null)
    {
        _logQueue.Enqueue(new LogEntry(LogEntryType.Error, msg, ex, data, recordCallerName));
        Signal();
    }

    public void Error(string msg, object? data = null, [CallerMemberName] string? recordCallerName = null)
    {
        _logQueue.Enqueue(new LogEntry(LogEntryType.Error, msg, data, recordCallerName));
        Signal();
    }

    public void Warning(string msg, object? data = null, [CallerMemberName] string? recordCallerName = null)
    {
        _logQueue.Enqueue(new LogEntry(LogEntryType.Warning, msg, data, recordCallerName));
        Signal();
    }
    public void Warning(string msg, Exception ex, object? data = null, [CallerMemberName] string? recordCallerName = null)
    {
        _logQueue.Enqueue(new LogEntry(LogEntryType.Warning, msg, ex, data, recordCallerName));
        Signal();
    }

    public void Info(string msg, object? data = null, [CallerMemberName] string? caller = null)
    {
        _logQueue.Enqueue(new LogEntry(LogEntryType.Info, msg, data, caller));
        Signal();
    }

    public void Info(string msg, Exception ex, object? data = null, [CallerMemberName] string? caller = null)
    {
        _logQueue.Enqueue(new LogEntry(LogEntryType.Info, msg, ex, data, caller));
        Signal();
    }

    public void Debug(string msg, object? data = null, [CallerMemberName] string? caller = null)
    {
        _logQueue.Enqueue(new LogEntry(LogEntryType.Debug, msg, data, caller));
        Signal();
    }

    
}
