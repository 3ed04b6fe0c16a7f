/*
 * Defines waiter objects that act as both an enumerable and its own enumerator. On the base,
 * GetEnumerator returns the object itself, and MoveNext and GetCurrent yield nothing. Only
 * TertiaryWaiter overrides them: it yields the integers from 0 up to signalCount - 1, and its
 * state field records whether it has not started, is running or has ended.
 */
using System;
using System.Diagnostics;
using System.Threading;

/// <summary>The enumerable side of the waiters: GetEnumerator hands out the waiter itself.</summary>
internal abstract class WaiterBase<T> : IWaitNode<T>, ISlotState
{
    public virtual IWaitNode<T> GetEnumerator() => this;

    public virtual T GetCurrent() => default(T);

    public virtual bool MoveNext() => false;

    public virtual void Dispose()
    {
    }
}

internal interface IWaitNode<T> : IDisposable
{
    T GetCurrent();
}

internal interface ISlotState
{
    bool MoveNext();
}

internal interface IWaiter
{
}

internal interface ISlotLink
{
}

internal static class WaiterRegistry
{
    internal sealed class PrimaryWaiter : WaiterBase<int>, IWaiter, IWaitNode<int>, ISlotLink, ISlotState
    {
        private int state;
        private int current;
        private int ownerThreadId;
        private int count;
        public int signalCount;
        private int index;
        private int total;
        private IWaitNode<int> source;
        private int remaining;
        [DebuggerHidden]
        public PrimaryWaiter(int initialState)
        {
            state = initialState;
            ownerThreadId = Thread.CurrentThread.ManagedThreadId;
        }
    }

    private sealed class SecondaryWaiter : WaiterBase<int>, IWaiter, IWaitNode<int>, ISlotLink, ISlotState
    {
        private int state;
        private int current;
        private int ownerThreadId;
        private int count;
        [DebuggerHidden]
        public SecondaryWaiter(int initialState)
        {
            state = initialState;
            ownerThreadId = Thread.CurrentThread.ManagedThreadId;
        }
    }
    internal sealed class TertiaryWaiter : WaiterBase<int>, IWaiter, IWaitNode<int>, ISlotLink, ISlotState
    {
        public override IWaitNode<int> GetEnumerator()
        {
            // A waiter in state -2 is handed to the thread that created it as its own enumerator,
            // once, since this sets state to 0; any other call gets a fresh copy in state 0 with
            // the same signalCount, so two loops never share a position.
            if (state == -2 && ownerThreadId == Thread.CurrentThread.ManagedThreadId)
            {
                state = 0;
                return this;
            }
            return new TertiaryWaiter(0) { signalCount = signalCount };
        }

        /// <summary>Yields 0, 1, ... signalCount - 1.</summary>
        public override bool MoveNext()
        {
            // With signalCount 3 the calls return true with 0, 1 and 2, then false with state set
            // to -1, and every later call stays false; a signalCount of 0 or less ends at the
            // first call.
            if (state == 0)
            {
                index = 0;
                state = 1;
            }
            else if (state == 1)
            {
                index++;
            }
            else
            {
                return false;
            }
            if (index >= signalCount)
            {
                state = -1;
                return false;
            }
            current = index;
            count++;
            return true;
        }

        public override int GetCurrent() => current;

        private int state;
        private int current;
        private int ownerThreadId;
        private int count;
        public int signalCount;
        private int index;
        private IWaitNode<int> source;
        [DebuggerHidden]
        public TertiaryWaiter(int initialState)
        {
            state = initialState;
            ownerThreadId = Thread.CurrentThread.ManagedThreadId;
        }
    }
}
