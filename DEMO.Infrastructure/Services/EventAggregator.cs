/*
 * Routes events by their type. GetSubscription finds or lazily creates one private Subscription<T>
 * per type T, and Publication fetches that same channel and calls its handlers in turn on the
 * caller's thread. Publishing to a type that nobody has subscribed to still creates its channel,
 * which then delivers to no one. The shown code never removes handlers.
 */
using System;
using System.Collections.Generic;

namespace DEMO.Services
{
    public interface ISubscription<T>
    {
        void Subscribe(EventHandler<T> handler);
    }

    /// <summary>
    /// Publish/subscribe by event type: one channel per type T. Delivery is synchronous, in the
    /// order of subscription.
    /// </summary>
    public interface IEventAggregator
    {
        ISubscription<T> GetSubscription<T>();
        void Publication<T>(object sender, T e);
    }

    public class EventAggregator : IEventAggregator
    {
        /// <summary>
        /// Each entry keyed by typeof(T) holds a Subscription&lt;T&gt;, because only
        /// GetSubscription&lt;T&gt; adds entries, so the cast on return holds.
        /// </summary>
        private readonly Dictionary<Type, object> _channels = new Dictionary<Type, object>();

        public ISubscription<T> GetSubscription<T>()
        {
            object channel;
            if (!_channels.TryGetValue(typeof(T), out channel))
            {
                channel = new Subscription<T>();
                _channels.Add(typeof(T), channel);
            }
            return (Subscription<T>)channel;
        }

        public void Publication<T>(object sender, T e)
        {
            ((Subscription<T>)GetSubscription<T>()).Publish(sender, e);
        }

        private class Subscription<T> : ISubscription<T>
        {
            /// <summary>
            /// Duplicates are kept: a handler subscribed twice is called twice on each publish.
            /// </summary>
            private readonly List<EventHandler<T>> _handlers = new List<EventHandler<T>>();

            public void Subscribe(EventHandler<T> handler)
            {
                _handlers.Add(handler);
            }

            public void Publish(object sender, T e)
            {
                // A handler may subscribe further handlers while the event is delivered.
                foreach (EventHandler<T> handler in _handlers.ToArray())
                    handler(sender, e);
            }
        }
    }
}
