using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Events
{
    /// <summary>
    /// Identifies one subscription, for Unsubscribe.
    /// </summary>
    public class SubscriptionToken : IEquatable<SubscriptionToken>
    {
        /// <summary>
        /// A fresh Guid per token, so two tokens are equal only when they come from the same
        /// subscription.
        /// </summary>
        private readonly Guid _token = Guid.NewGuid();

        public bool Equals(SubscriptionToken other)
        {
            // A null other gives false.
            return other != null && _token == other._token;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SubscriptionToken);
        }

        public override int GetHashCode()
        {
            return _token.GetHashCode();
        }
    }

    /// <summary>
    /// Keeps the subscriptions of one event and runs them, on the publisher's thread, when it is
    /// published.
    /// </summary>
    public abstract class EventBase
    {
        private readonly List<IEventSubscription> _subscriptions = new List<IEventSubscription>();

        protected SubscriptionToken InternalSubscribe(IEventSubscription eventSubscription)
        {
            // The event assigns the token, replacing any the subscription already had.
            eventSubscription.SubscriptionToken = new SubscriptionToken();
            lock (_subscriptions)
            {
                _subscriptions.Add(eventSubscription);
            }
            return eventSubscription.SubscriptionToken;
        }

        protected void InternalPublish(params object[] arguments)
        {
            List<Action<object[]>> strategies;
            lock (_subscriptions)
            {
                // Takes a snapshot under the lock and runs it outside. Handlers may subscribe or
                // unsubscribe without deadlock, and one removed mid-publish still runs this time.
                strategies = _subscriptions.Select(x => x.GetExecutionStrategy()).ToList();
            }
            foreach (var strategy in strategies)
            {
                // An exception from a handler stops the remaining handlers and reaches the
                // publisher.
                strategy(arguments);
            }
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                // An unknown or null token removes nothing.
                _subscriptions.RemoveAll(x => x.SubscriptionToken.Equals(token));
            }
        }

        protected class EventSubscription : IEventSubscription
        {
            private readonly Action<object[]> _strategy;

            public EventSubscription(Action<object[]> strategy)
            {
                _strategy = strategy;
            }

            public SubscriptionToken SubscriptionToken { get; set; }

            public Action<object[]> GetExecutionStrategy()
            {
                return _strategy;
            }
        }
    }

    public class PubSubEvent : EventBase
    {
        public SubscriptionToken Subscribe(Action action)
        {
            // Subscribing the same action twice makes it run twice per publish.
            return InternalSubscribe(new EventSubscription(args => action()));
        }

        public void Publish()
        {
            InternalPublish();
        }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return InternalSubscribe(new EventSubscription(args => action((TPayload)args[0])));
        }

        public void Publish(TPayload payload)
        {
            InternalPublish(payload);
        }
    }

    /// <summary>
    /// Hands out one instance of each event type, so publishers and subscribers meet on it.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        /// <summary>
        /// One instance per event type, created on first request under the lock. Every later call
        /// returns that same instance.
        /// </summary>
        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out EventBase existingEvent))
                {
                    existingEvent = new TEventType();
                    _events[typeof(TEventType)] = existingEvent;
                }
                return (TEventType)existingEvent;
            }
        }
    }
}
