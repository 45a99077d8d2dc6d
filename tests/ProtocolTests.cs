/*
 * Checks the wire format and value semantics of ErrCode, the KeepAlive round trip into a Linker,
 * and LockFreeQueue ordering and hand-off. Marshal and Unmarshal each return the stream they used,
 * so the tests chain several values through one OctetsStream. Reads come back in the order they
 * were written. The last test has two producer threads and one consumer draining the same queue.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CsIO;
using CsNet;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void ErrCodeMarshalsBigEndianAndRoundTrips()
    {
        // 258 is 0x0102, so a four-byte big-endian int gives 0, 0, 1, 2.
        Assert.Equal(new byte[] { 0, 0, 1, 2 }, new ErrCode(258).Marshal(new OctetsStream()).ToArray());

        // The inner call writes 258 first and the outer call appends -2 after it.
        OctetsStream os = new ErrCode(-2).Marshal(new ErrCode(258).Marshal(new OctetsStream()));
        ErrCode first = new ErrCode();
        ErrCode second = new ErrCode();
        // Reading takes the values in write order, so first gets 258 and second gets -2.
        second.Unmarshal(first.Unmarshal(os));
        Assert.Equal(258, first.code);
        Assert.Equal(-2, second.code);
        // Both ints have been consumed, so a further read runs past the end of the stream.
        Assert.Throws<EndOfStreamException>(() => os.UnmarshalInt());
    }

    [Fact]
    public void ErrCodeEqualityHashOrderAndText()
    {
        Assert.Equal(new ErrCode(7), new ErrCode(7));
        Assert.NotEqual(new ErrCode(7), new ErrCode(8));
        // The hash code is expected to be the code value itself.
        Assert.Equal(7, new ErrCode(7).GetHashCode());
        Assert.True(new ErrCode(7).CompareTo(new ErrCode(8)) < 0);
        Assert.Equal("(7,)", new ErrCode(7).ToString());
    }

    [Fact]
    public void KeepAliveRoundTripsAndReachesTheLinker()
    {
        IProtocol sent = new KeepAlive(5);
        KeepAlive received = new KeepAlive();
        received.Unmarshal(((KeepAlive)sent).Marshal(new OctetsStream()));
        // KeepAlive is expected to report protocol type 100.
        Assert.Equal(100, received.ProtocolType);

        Linker linker = new Linker();
        received.Process(linker);
        Assert.Equal(5, linker.lastKeepAliveCode);
        Assert.True(DateTime.Now - linker.lastKeepAliveTime < TimeSpan.FromMinutes(1));
        // No settings are registered under 101, so the lookup throws instead of returning a
        // default.
        Assert.Throws<KeyNotFoundException>(() => LinkSettings.Get(101));
    }

    [Fact]
    public void QueueKeepsOrderAcrossTheWrapAndIsDefaultWhenEmpty()
    {
        // With capacity 2, enqueuing "c" after one dequeue has to reuse a slot across the wrap.
        LockFreeQueue<string> queue = new LockFreeQueue<string>(2);
        queue.Enqueue("a");
        queue.Enqueue("b");
        Assert.Equal("a", queue.Dequeue());
        queue.Enqueue("c");
        Assert.Equal("b", queue.Dequeue());
        Assert.Equal("c", queue.Dequeue());
        // An empty queue returns default(T), which is null for strings.
        Assert.Null(queue.Dequeue());
        queue.Enqueue("d");
        queue.Clear();
        Assert.True(queue.IsEmpty());
    }

    [Fact]
    public void QueueHandsEachItemOverOnceWhileTwoThreadsEnqueue()
    {
        const int each = 1000000;
        // The capacity holds all two million items at once.
        LockFreeQueue<int> queue = new LockFreeQueue<int>(2 * each);
        for (int p = 0; p < 2; p++)
        {
            // Producer 0 enqueues 1 to 1000000 and producer 1 enqueues 1000001 to 2000000.
            // Starting at 1 leaves 0, the int default, free to mean "queue empty" in the loop
            // below.
            int first = 1 + p * each;
            new Thread(() => { for (int i = first; i < first + each; i++) queue.Enqueue(i); }) { IsBackground = true }.Start();
        }
        List<int> received = new List<int>();
        Stopwatch watch = Stopwatch.StartNew();
        // The ten-second limit makes a lost item fail the assertion instead of hanging the test.
        while (received.Count < 2 * each && watch.Elapsed < TimeSpan.FromSeconds(10))
        {
            int item = queue.Dequeue();
            if (item != 0)
            {
                received.Add(item);
            }
        }
        // The two producers interleave, so the items are sorted before comparing. Equality with
        // 1..2000000 shows each item arrived exactly once.
        received.Sort();
        Assert.Equal(Enumerable.Range(1, 2 * each), received);
    }
}
