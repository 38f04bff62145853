/*
 * Declares Prism event contracts: delegate references, a type-keyed event aggregator,
 * subscriptions with tokens and execution strategies, and thread options for delivery.
 */
using System;

namespace Prism.Events
{
    public interface IDelegateReference
    {
        Delegate Target { get; }
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public interface IEventSubscription
    {
        SubscriptionToken SubscriptionToken { get; set; }

        Action<object[]> GetExecutionStrategy();
    }

    public enum ThreadOption
    {
        PublisherThread = 0,
        UIThread = 1,
        BackgroundThread = 2,
    }
}
