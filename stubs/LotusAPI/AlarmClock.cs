// Stand-in for LotusAPI.AlarmClock (outside library, see README): raises an event once a day at a set time of day.
using System;
using System.Globalization;
using System.Threading;

namespace LotusAPI
{
    /// <summary>
    /// Checks the clock every second and raises OnAlarm during the minute SetTime names, once for that
    /// day and time. Handlers run on the thread that subscribed them when it has a synchronization
    /// context (the UI thread of a WinForms program), else on the timer's thread.
    /// </summary>
    public class AlarmClock
    {
        readonly System.Threading.Timer _timer;
        SynchronizationContext _context;
        Action _onAlarm;
        string _text;
        int _minuteOfDay = -1;
        string _lastStamp;

        public AlarmClock()
        {
            _timer = new System.Threading.Timer(_ => Check(), null, 1000, 1000);
        }

        /// <summary>Time of day as "HH:mm"; other text throws and leaves the time unchanged.</summary>
        public string SetTime
        {
            get => _text;
            set
            {
                var time = DateTime.ParseExact(value, "HH:mm", CultureInfo.InvariantCulture);
                _minuteOfDay = time.Hour * 60 + time.Minute;
                _text = value;
            }
        }

        public event Action OnAlarm
        {
            add
            {
                _context = SynchronizationContext.Current ?? _context;
                _onAlarm += value;
            }
            remove { _onAlarm -= value; }
        }

        void Check()
        {
            var now = DateTime.Now;
            if (now.Hour * 60 + now.Minute != _minuteOfDay) return;
            var stamp = now.ToString("yyyyMMdd HH:mm", CultureInfo.InvariantCulture);
            if (stamp == _lastStamp) return;
            _lastStamp = stamp;
            var context = _context;
            if (context != null) context.Post(_ => _onAlarm?.Invoke(), null);
            else _onAlarm?.Invoke();
        }
    }
}
