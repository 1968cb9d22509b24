/*
 * Checks the DailyTimer Client in two ways: NextDue picks the next matching time from a fixed
 * clock, and ticking fires a registered notifier once. The second test registers the same notifier
 * twice and ticks twice, hours ahead, yet expects a single firing.
 */
using System;
using BriroVia.DailyTimer;
using Xunit;

namespace Tests.Base
{
    public class DailyTimerTests
    {
        [Fact]
        public void NextDueIsTodayOrTomorrowAndEveryHourIsThisHourOrNext()
        {
            var now = new DateTime(2026, 1, 2, 10, 30, 0);
            Assert.Equal(new DateTime(2026, 1, 2, 11, 0, 0), Client.NextDue(new TimerNotifier { Hour = 11, Minute = 0 }, now));
            // At 10:30 a notifier set for exactly 10:30 is not due now, so NextDue moves it to
            // 10:30 on the next day.
            Assert.Equal(new DateTime(2026, 1, 3, 10, 30, 0), Client.NextDue(new TimerNotifier { Hour = 10, Minute = 30 }, now));
            Assert.Equal(new DateTime(2026, 1, 2, 10, 45, 0), Client.NextDue(new TimerNotifier { EveryHour = true, Minute = 45 }, now));
            Assert.Equal(new DateTime(2026, 1, 2, 11, 15, 0), Client.NextDue(new TimerNotifier { EveryHour = true, Minute = 15 }, now));
        }

        [Fact]
        public void RegisteredNotifierFiresOnceWhenDue()
        {
            using var c = new Client();
            int fired = 0;
            c.OnTimerFired += (s, tn) => fired++;
            var n = new TimerNotifier { EveryHour = true, Minute = DateTime.Now.AddMinutes(1).Minute };
            c.RegisterNotifier(n);
            c.RegisterNotifier(n);
            c.Tick(DateTime.Now.AddHours(2));
            c.Tick(DateTime.Now.AddHours(3));
            Assert.Equal(1, fired);
        }
    }
}
