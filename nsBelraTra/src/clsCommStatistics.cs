/*
 * Keeps thread-safe counts of Modbus transaction results. Update is called once per transaction:
 * under one lock it counts the result, stores it with its error text as the latest, and notes
 * whether it differs from the one before. The change notice is raised outside the lock, either
 * directly on the caller's thread or posted to the given context, and every reader takes its
 * values through the same lock. ToResults folds a detailed RESULT into four broad categories by
 * its position in the enum.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace nsBelraTra
{
    /// <summary>
    /// Counts the result of every Modbus transaction. Update is called on the communication
    /// thread; ResultChanged is raised on the UI thread, through the context given at construction,
    /// whenever the result differs from the one before.
    /// </summary>
    public class clsCommStatistics
    {
        public delegate void ResultChangedHandler(System.EventArgs e);
        public event ResultChangedHandler ResultChanged;

        public enum Results
        {
            ERROR_NONE,
            ERROR_EXCEPTION,        // the device answered with a Modbus exception code
            ERROR_CONNECTION,       // connecting, sending or receiving failed
            ERROR_RESPONSE          // no reply, or a reply that is not valid
        }

        private readonly SynchronizationContext _uiContext;
        private readonly object _Lock = new object();
        /// <summary>
        /// A sorted dictionary, so ResultCounts comes out ordered by RESULT value.
        /// </summary>
        private readonly SortedDictionary<clsModbusMaster.RESULT, int> _ResultCounts = new SortedDictionary<clsModbusMaster.RESULT, int>();
        /// <summary>
        /// Starting at SUCCESS means successes from the start raise no event and the first failure
        /// does.
        /// </summary>
        private clsModbusMaster.RESULT _LastModbusResult = clsModbusMaster.RESULT.SUCCESS;
        private string _LastErrorDescription = "";
        private int _Transactions;

        public clsCommStatistics(SynchronizationContext uiContext = null)
        {
            _uiContext = uiContext;
        }

        public int Transactions { get { lock (_Lock) return _Transactions; } }
        public int GoodTransactions { get { return Count(clsModbusMaster.RESULT.SUCCESS); } }
        public clsModbusMaster.RESULT LastModbusResult { get { lock (_Lock) return _LastModbusResult; } }
        public Results LastResult { get { return ToResults(LastModbusResult); } }
        public string LastErrorDescription { get { lock (_Lock) return _LastErrorDescription; } }

        /// <summary>
        /// Transactions counted for each result seen so far.
        /// </summary>
        public KeyValuePair<clsModbusMaster.RESULT, int>[] ResultCounts
        {
            // Copied under the lock, so callers get a snapshot that later updates do not change.
            get { lock (_Lock) return new List<KeyValuePair<clsModbusMaster.RESULT, int>>(_ResultCounts).ToArray(); }
        }

        public int Count(clsModbusMaster.RESULT result)
        {
            int n;
            lock (_Lock)
                return _ResultCounts.TryGetValue(result, out n) ? n : 0;
        }

        public void Update(clsModbusMaster.RESULT result, string lastErrorString)
        {
            bool changed;

            lock (_Lock)
            {
                _Transactions++;
                int n;
                // For a result not seen before, TryGetValue leaves n at 0, so its first count
                // becomes 1.
                _ResultCounts.TryGetValue(result, out n);
                _ResultCounts[result] = n + 1;
                changed = (result != _LastModbusResult);
                _LastModbusResult = result;
                // A success clears the text, so the description never belongs to an older failure.
                _LastErrorDescription = (result == clsModbusMaster.RESULT.SUCCESS) ? "" : lastErrorString;
            }

            // Raised after the lock is released, so a handler that reads these properties never
            // runs while the lock is held; repeating the same result raises nothing.
            if (changed)
                RaiseResultChanged();
        }

        public void Reset()
        {
            lock (_Lock)
            {
                _Transactions = 0;
                _ResultCounts.Clear();
                _LastModbusResult = clsModbusMaster.RESULT.SUCCESS;
                _LastErrorDescription = "";
            }
            // Raised every time, even when the last result was already SUCCESS, so displays
            // refresh after the counts are cleared.
            RaiseResultChanged();
        }

        /// <summary>
        /// Relies on the declaration order of RESULT. Values before CONNECT_ERROR, other than
        /// SUCCESS, are device exception codes. Values from CONNECT_ERROR up to RESPONSE_TIMEOUT
        /// are connection failures. RESPONSE_TIMEOUT and everything after it are response failures,
        /// so CONNECT_ERROR itself maps to ERROR_CONNECTION.
        /// </summary>
        static Results ToResults(clsModbusMaster.RESULT result)
        {
            if (result == clsModbusMaster.RESULT.SUCCESS)
                return Results.ERROR_NONE;
            if ((int)result < (int)clsModbusMaster.RESULT.CONNECT_ERROR)
                return Results.ERROR_EXCEPTION;
            if ((int)result < (int)clsModbusMaster.RESULT.RESPONSE_TIMEOUT)
                return Results.ERROR_CONNECTION;
            return Results.ERROR_RESPONSE;
        }

        void RaiseResultChanged()
        {
            // Without a context the handler runs synchronously on the thread that called Update or
            // Reset. Post is asynchronous, so by the time a handler runs the statistics may
            // already hold a newer result.
            if (_uiContext == null)
                FireResultChanged(null);
            else
                _uiContext.Post(FireResultChanged, null);
        }

        void FireResultChanged(object state)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a call on null.
            ResultChangedHandler handler = ResultChanged;
            if (handler != null)
                handler(EventArgs.Empty);
        }
    }
}
