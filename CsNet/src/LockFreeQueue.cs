using System.Threading;

/// <summary>
/// Ring buffer over a fixed array; head and tail only grow, and slots are taken modulo capacity.
/// Enqueue, Dequeue and Clear hold a lock on the array, so producer and consumer threads can share it.
/// </summary>
public class LockFreeQueue<T>
{
    public int head;
    public int tail;
    public int Count
    {
        get
        {
            return tail - head;
        }
    }

    public bool IsEmpty()
    {
        return head == tail;
    }

    public T[] items;

    private int capacity;


    public LockFreeQueue():this(64)
    {

    }
    public LockFreeQueue(int count)
    {
        items = new T[count];
        tail = head = 0;
        capacity = count;
    }

    public void Clear()
    {
        lock (items)
        {
            head = tail = 0;
        }
    }

    private bool IsFull()
    {
        return (tail - head >= capacity);
    }


    public void Enqueue(T item)
    {
        lock (items)
        {
            // Blocks, polling every millisecond with the lock let go, until a Dequeue frees a slot.
            while(IsFull())
            {
                Monitor.Wait(items, 1);
            }

            // E.g. with capacity 64, tail 70 writes slot 6.
            int newtail = tail % capacity;
            items[newtail] = item;
            tail++;
        }
    }

    public T Dequeue()
    {
        lock (items)
        {
            // An empty queue returns default(T), which cannot be told apart from a stored default.
            if (IsEmpty())
            {
                return default(T);
            }
            int newhead = head % capacity;
            T t = items[newhead];
            head++;
            return t;
        }
    }
}
