/*
 * Keeps a one-shot schedule of notifiers. RegisterNotifier stores each notifier with its next due
 * time, and a one-second timer calls Tick with the local time. Tick removes every entry whose time
 * has passed and raises OnTimerFired for it, so a notifier fires again only if it is registered
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BriroVia.DailyTimer
{
    /// <summary>
    /// Fires each registered notifier once, at its next due time in local time, and then drops it.
    /// </summary>
    public class Client : IDisposable
    {
        public delegate void TimerFiredHandler(object sender, TimerNotifier tn);
        public event TimerFiredHandler OnTimerFired;

        public bool IsSetUp { get; set; }

        private readonly Dictionary<TimerNotifier, DateTime> pending = new Dictionary<TimerNotifier, DateTime>();
        private readonly Timer ticker;

        public Client()
        {
            // The first tick comes after one second and later ones every second, so a notifier can
            // fire up to about a second late.
            ticker = new Timer(_ => Tick(DateTime.Now), null, 1000, 1000);
        }

        /// <summary>
        /// Registers a notifier for its next due time; one already waiting is kept as it is.
        /// </summary>
        public void RegisterNotifier(TimerNotifier tn)
        {
            lock (pending)
            {
                // TimerNotifier is a struct, so keys compare by value, and an identical notifier
                // registered again keeps its first due time.
                if (!pending.ContainsKey(tn)) pending[tn] = NextDue(tn, DateTime.Now);
            }
        }

        public static DateTime NextDue(TimerNotifier tn, DateTime now)
        {
            var start = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0, now.Kind);
            if (tn.EveryHour)
            {
                var due = start.AddMinutes(tn.Minute);
                // At 10:30 with Minute 15, 10:15 is not after now, so the result is 11:15. A time
                // equal to now also moves on.
                return due > now ? due : due.AddHours(1);
            }
            // At 14:20, a 09:00 notifier is already past for today, so it gets 09:00 tomorrow.
            var daily = start.AddHours(tn.Hour - now.Hour).AddMinutes(tn.Minute);
            return daily > now ? daily : daily.AddDays(1);
        }

        public void Tick(DateTime now)
        {
            List<TimerNotifier> due;
            lock (pending)
            {
                due = pending.Where(x => x.Value <= now).Select(x => x.Key).ToList();
                foreach (var tn in due) pending.Remove(tn);
            }
            // Entries leave the dictionary before any handler runs, and handlers run outside the
            // lock.
            foreach (var tn in due) OnTimerFired?.Invoke(this, tn);
        }

        public void Dispose()
        {
            ticker.Dispose();
        }
    }
}
