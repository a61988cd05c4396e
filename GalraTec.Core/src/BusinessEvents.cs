/*
 * Publishes application-wide notifications as events that other code subscribes to. Each raise
 * method invokes its event only when it has subscribers, and logs any exception through
 * CoreState.Get.Logger so it never reaches the caller. OnRun raises Invinire once per call.
 * StartClocks sets up a timer whose callback raises Hourly.
 */
using System;
using System.Threading;

namespace GalraTec.Core
{
    internal sealed class BusinessEvents
    {
        /// <summary>
        /// Holding the timer in a field keeps it referenced, so it is not garbage collected while
        /// it should keep firing.
        /// </summary>
        private Timer _timer;

        public event Action UserCharacterAdded;
        public event Action UserCharacterRemoved;
        public event Action ProductionLedgerChanged;
        public event Action Invinire;
        public event Action Hourly;
        public event Action<bool> SubscriptionUpdated;

        internal void OnRun()
        {
            SignalInvinire();
        }

        internal void StartClocks()
        {
            // The first tick comes after one minute and then one every hour, so a start at 10:00
            // fires at 10:01, 11:01 and 12:01. Callbacks run on a thread-pool thread, so Hourly
            // handlers run there too.
            _timer = new Timer(OnTimedEvent, null, new TimeSpan(0, 1, 0), new TimeSpan(1, 0, 0));
        }

        private void OnTimedEvent(object state)
        {
            // The state argument is the null passed in StartClocks and is ignored.
            RaiseHourlypEvent();
        }

        private void RaiseHourlypEvent()
        {
            try
            {
                if (Hourly != null)
                {
                    Hourly();
                }
            }
            catch (Exception ex)
            {
                // A throwing handler stops later handlers in the invocation list from running; the
                // error is only logged.
                CoreState.Get.Logger.Error(ex);
            }
        }

        private void SignalInvinire()
        {
            try
            {
                if (Invinire != null)
                {
                    Invinire();
                }
            }
            catch (Exception ex)
            {
                CoreState.Get.Logger.Error(ex);
            }
        }

        internal void RaiseSubscriptionUpdatedEvent(bool subChanged)
        {
            try
            {
                if (SubscriptionUpdated != null)
                {
                    SubscriptionUpdated(subChanged);
                }
            }
            catch (Exception ex)
            {
                CoreState.Get.Logger.Error(ex);
            }
        }

        internal void RaiseProductionLedgerChangedEvent()
        {
            try
            {
                if (ProductionLedgerChanged != null)
                {
                    ProductionLedgerChanged();
                }
            }
            catch (Exception ex)
            {
                CoreState.Get.Logger.Error(ex);
            }
        }

        internal void RaiseUserCharacterAddedEvent()
        {
            try
            {
                if (UserCharacterAdded != null)
                {
                    UserCharacterAdded();
                }
            }
            catch (Exception ex)
            {
                CoreState.Get.Logger.Error(ex);
            }
        }

        internal void RaiseUserCharacterRemovedEvent()
        {
            try
            {
                if (UserCharacterRemoved != null)
                {
                    UserCharacterRemoved();
                }
            }
            catch (Exception ex)
            {
                CoreState.Get.Logger.Error(ex);
            }
        }
    }
}
