using System.Threading;

/// <summary>
/// Ring buffer over a fixed array; head and tail only grow, and slots are taken modulo capacity.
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
        head = tail = 0;
    }

    private bool IsFull()
    {
        return (tail - head >= capacity);
    }


    public void Enqueue(T item)
    {
        // Blocks, polling every millisecond, until a Dequeue frees a slot.
        while(IsFull())
        {
            Thread.Sleep(1);
        }

        // E.g. with capacity 64, tail 70 writes slot 6.
        int newtail = tail % capacity;
        items[newtail] = item;
        tail++;
    }

    public T Dequeue()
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
