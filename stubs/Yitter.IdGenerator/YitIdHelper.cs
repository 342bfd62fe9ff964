// Stand-in for the Yitter.IdGenerator package (not served by the package registry): written from
// this project's calls of YitIdHelper.NextId(), which it uses for order, payment and balance ids.
using System;
using System.Threading;

namespace Yitter.IdGenerator
{
    /// <summary>
    /// Unique, increasing 64-bit ids: milliseconds since 2020-02-20 (UTC) shifted left by 12 bits,
    /// plus a sequence number within the millisecond.
    /// </summary>
    public static class YitIdHelper
    {
        private static readonly DateTime BaseTime = new DateTime(2020, 2, 20, 0, 0, 0, DateTimeKind.Utc);
        private const int SequenceBits = 12;
        private static readonly object Gate = new object();
        private static long lastId;

        private static long Now()
        {
            return (long)(DateTime.UtcNow - BaseTime).TotalMilliseconds;
        }

        /// <summary>Options the program sets once at start; the stand-in's ids need no worker id.</summary>
        public static IdGeneratorOptions Options { get; private set; }

        public static void SetIdGenerator(IdGeneratorOptions options)
        {
            Options = options ?? throw new ArgumentNullException(nameof(options));
        }

        public static long NextId()
        {
            lock (Gate)
            {
                long id = Now() << SequenceBits;
                if (id <= lastId)
                {
                    id = lastId + 1;
                    // The sequence of this millisecond is used up: wait for the clock to catch up.
                    while ((id >> SequenceBits) > Now())
                        Thread.Sleep(0);
                }
                lastId = id;
                return id;
            }
        }
    }

    /// <summary>Set-up of the generator (worker id of this till).</summary>
    public class IdGeneratorOptions
    {
        public IdGeneratorOptions() { }
        public IdGeneratorOptions(ushort workerId) { WorkerId = workerId; }
        public ushort WorkerId { get; set; }
    }
}
