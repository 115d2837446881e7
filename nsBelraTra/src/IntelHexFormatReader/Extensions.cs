/*
 * Adds two helpers for the hex reader: a check that throws IOException when a record fails a
 * condition, and a backward search over memory cells.
 */
using System;
using System.IO;
using System.Linq;

namespace IntelHexFormatReader
{
    public static class Extensions
    {
        /// <summary>
        /// Throws only when the predicate is false, with the message followed by the record's own
        /// text.
        /// </summary>
        public static void Assert(this IntelHexRecord record, Func<IntelHexRecord, bool> predicate, string message)
        {
            if (!predicate(record))
                throw new IOException(string.Format("{0} -- record {1}!", message, record));
        }

        /// <summary>
        /// Walks the array from its end, returning the highest index whose cell matches, or -1 when
        /// none matches or the array is empty.
        /// </summary>
        public static int LastIndexOf(this MemoryCell[] source, Func<MemoryCell, bool> predicate)
        {
            var idx = source.Length - 1;
            foreach (var item in source.Reverse())
            {
                if (predicate(item)) return idx;
                idx--;
            }
            return -1;
        }
    }
}
