using System;
using System.Timers;

namespace nsBasicTimer
{
    /// <summary>
    /// One-shot timeout flag: Start arms it, and TimedOut turns true once the interval passes
    /// without another Start.
    /// </summary>
    class BasicTimer
    {
        public bool TimedOut;
        public Timer TheTimer = new Timer();
             public BasicTimer()
        {
            TimedOut = false;

            // AutoReset false makes Elapsed fire once per Start, so TimedOut is set a single time
            // per arming.
            TheTimer.AutoReset = false;
            TheTimer.Enabled = false;
            TheTimer.Interval = 1000;
            TheTimer.Elapsed += OnTimedEvent;
            
        }

        public void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Elapsed runs on a thread-pool thread, so TimedOut is written off the caller's thread
            // and polled by it. A handler already queued when Start re-armed the timer finds it
            // enabled again and leaves the flag alone.
            lock (TheTimer)
            {
                if (TheTimer.Enabled)
                    return;
                TimedOut = true;
                TheTimer.Stop();
            }

        } // OnTimedEvent()
        public void Start(double timeoutperiod)
        {
            // Interval is in milliseconds and must be greater than zero, or System.Timers.Timer
            // throws.
            TheTimer.Interval = timeoutperiod;            
            // Under the handler's lock, so an earlier run cannot set TimedOut after this restart.
            lock (TheTimer)
            {
                TheTimer.Stop();
                TimedOut = false;
                TheTimer.Start();
            }
        }

    } // class BasicTimer

}
