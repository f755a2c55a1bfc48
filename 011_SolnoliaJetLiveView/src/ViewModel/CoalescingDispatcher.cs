namespace Solnolia.JetLiveView.ViewModel
{
    using System;

    /// <summary>
    /// Coalesced work queue of latest-only values for foreign-thread producers.
    /// Safe for foreign threads; callbacks execute on the thread the supplied dispatcher function posts to.
    /// The producer sends a latest value from any thread. A pending flag controls scheduling:
    /// the first producer to move from idle to pending enqueues exactly one callback through
    /// the supplied dispatcher function. Subsequent producers while pending silently replace
    /// the latest value, keeping memory bounded. When executing, the callback takes the latest
    /// value atomically, clears state, and applies it.
    /// </summary>
    public sealed class CoalescingDispatcher<T>
    {
        private readonly Func<Action, bool> _post;
        private readonly Action<T> _apply;
        private readonly object _lock = new object();
        private T _latestValue;
        private bool _pending;

        public CoalescingDispatcher(Func<Action, bool> post, Action<T> apply)
        {
            _post = post ?? throw new ArgumentNullException(nameof(post));
            _apply = apply ?? throw new ArgumentNullException(nameof(apply));
        }

        public bool IsPending { get { lock (_lock) { return _pending; } } }

        public void Post(T value)
        {
            lock (_lock)
            {
                _latestValue = value;
                if (_pending) return;
                _pending = true;
            }
            bool scheduled;
            try
            {
                // Called outside the lock, so the dispatcher function never runs while _lock is
                // held.
                scheduled = _post(Drain);
            }
            catch
            {
                // Without this, a throwing dispatcher would leave pending stuck true and silently
                // block every later Post.
                Reset();
                throw;
            }
            // Not scheduled: clear state so the next Post retries.
            if (!scheduled) Reset();
        }

        private void Reset() { lock (_lock) { _pending = false; _latestValue = default; } }

        private void Drain()
        {
            T value;
            // Pending is cleared before apply runs, so a Post arriving during apply schedules a
            // fresh callback instead of being lost.
            lock (_lock) { value = _latestValue; _latestValue = default; _pending = false; }
            _apply(value);
        }
    }
}
