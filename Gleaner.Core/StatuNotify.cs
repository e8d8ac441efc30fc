/*
 * Broadcasts status messages: Notify wraps text in NotifyEventArgs and raises NotifyEventHandler
 * with the caller's sender, not this notifier; without subscribers nothing happens.
 */
using System;

namespace Gleaner.Core
{
    public class StatuNotify
    {
        public event EventHandler<NotifyEventArgs> NotifyEventHandler;

        public void Notify(object sender, string message)
        {
            OnNotifyEventRaised(sender, new NotifyEventArgs(message));
        }

        protected virtual void OnNotifyEventRaised(object sender, NotifyEventArgs e)
        {
            if (this.NotifyEventHandler != null)
            {
                NotifyEventHandler(sender, e);
            }
        }
    }
}
