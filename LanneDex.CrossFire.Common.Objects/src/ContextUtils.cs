/*
 * Carries the active selected-object and router-switch contexts over to code that runs later or on
 * another thread. Both types read the two contexts from ContextManager when they are constructed.
 * They re-activate them through nested ContextActivator scopes around the deferred work.
 * ContextEventHandler keeps one shared wrapper per handler with a reference count, so Attach and
 * Detach calls must be paired before a wrapper is released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Allow execution of a thread that keeps context
    /// </summary>
    public class ContextBackgroundWorker : BackgroundWorker
    {
        private ISelectedObjectContext _objectContext;
        private IRouterSwitchContext _routerContext;

        /// <summary>
        /// Runs on the constructing thread, so the contexts captured are the ones active where the
        /// worker is created, not where it is later started.
        /// </summary>
        public ContextBackgroundWorker()
        {
            _objectContext = ContextManager.GetActiveContext<ISelectedObjectContext>();
            _routerContext = ContextManager.GetActiveContext<IRouterSwitchContext>();
        }

        /// <summary>
        /// The object context scope opens first and the router context nests inside it, so they are
        /// disposed in reverse order whether the work returns or throws.
        /// </summary>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            using (new ContextActivator<ISelectedObjectContext>(_objectContext))
            {
                using (new ContextActivator<IRouterSwitchContext>(_routerContext))
                {
                    OnDoContextWork(e);
                }
            }
        }

        /// <summary>
        /// BackgroundWorker.OnDoWork is what raises DoWork, so an override that skips this base
        /// call suppresses the event.
        /// </summary>
        protected virtual void OnDoContextWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);
        }
    }

    public class ContextEventHandler
    {
        /// <summary>
        /// Delegate equality is by target and method, so the same method on the same instance
        /// reuses one wrapper; locking this dictionary also guards _counts.
        /// </summary>
        private static Dictionary<EventHandler, EventHandler> _handlers = new Dictionary<EventHandler,EventHandler>();

        /// <summary>
        /// Number of outstanding attachments for each original handler.
        /// </summary>
        private static Dictionary<EventHandler, int> _counts = new Dictionary<EventHandler, int>();

        private ISelectedObjectContext _objectContext;
        private IRouterSwitchContext _routerContext;
        private EventHandler _handler;

        private ContextEventHandler(EventHandler handler)
        {
            _objectContext = ContextManager.GetActiveContext<ISelectedObjectContext>();
            _routerContext = ContextManager.GetActiveContext<IRouterSwitchContext>();
            _handler = handler;
        }

        private void ContextHandler(object sender, EventArgs args)
        {
            using (new ContextActivator<ISelectedObjectContext>(_objectContext))
            {
                using (new ContextActivator<IRouterSwitchContext>(_routerContext))
                {
                    _handler.Invoke(sender, args);
                }
            }
        }

        /// <summary>
        /// A wrapper keeps the contexts captured at the first Attach for that handler; later calls
        /// reuse it, even if other contexts are active by then, and only raise the count.
        /// </summary>
        public static EventHandler Attach(EventHandler handler)
        {
            EventHandler contextHandler= null;
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(handler, out contextHandler))
                {
                    ContextEventHandler wrapper=new ContextEventHandler(handler);
                    contextHandler = new EventHandler(wrapper.ContextHandler);

                    _handlers.Add(handler, contextHandler);
                }
                int count;
                _counts.TryGetValue(handler, out count);
                _counts[handler] = count + 1;
            }
            return contextHandler;
        }

        public static EventHandler Detach(EventHandler handler)
        {
            // Returns the registered wrapper, or makes a throwaway one if none exists, so
            // the caller always gets a delegate to unsubscribe with.
            EventHandler contextHandler;
            lock (_handlers)
            {
                if (!_handlers.TryGetValue(handler, out contextHandler))
                    return new EventHandler(new ContextEventHandler(handler).ContextHandler);
                // Example: after two Attach calls the count is 2; the first Detach leaves 1 and
                // keeps the mapping, the second removes both entries.
                int count = _counts[handler] - 1;
                if (count <= 0)
                {
                    _handlers.Remove(handler);
                    _counts.Remove(handler);
                }
                else
                    _counts[handler] = count;
            }
            return contextHandler;
        }
    }
}
