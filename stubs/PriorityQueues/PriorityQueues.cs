/*
 * Stand-in for the PriorityQueues library, which no registry here serves: a priority queue that
 * hands its work on to the OptimizedPriorityQueue package, with the Peek the program reads.
 */
using System;
using Priority_Queue;

namespace PriorityQueues
{
    public class PriorityQueue<TItem, TPriority> : SimplePriorityQueue<TItem, TPriority> where TPriority : IComparable<TPriority>
    {
        // The item that Dequeue would return, or the default when the queue is empty.
        public TItem Peek => Count > 0 ? First : default;
    }
}
