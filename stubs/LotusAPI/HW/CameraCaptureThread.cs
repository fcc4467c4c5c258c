// Stand-in for LotusAPI.HW.CameraCaptureThread (the outside library's capture timing engine, see README): a background thread that grabs one frame per camera at CaptureFPS.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using LotusAPI.MV;

namespace LotusAPI.HW
{
    /// <summary>
    /// Frames are due every DeltaT ms on a clock that RestartTimingEngine sets to 0. At each due
    /// time one image is grabbed from every camera and ImageReceived is raised on the capture
    /// thread. Due times missed while paused or busy are skipped, not caught up.
    /// </summary>
    public class CameraCaptureThread
    {
        readonly object _lock = new object();
        readonly Stopwatch _clock = new Stopwatch();
        /// <summary>The capture thread while it runs; null when stopped.</summary>
        Thread _thread;
        bool _delivering;
        CameraDevice[] _cams = new CameraDevice[0];
        double _period;
        long _nextTick;
        int _frameId;
        int _pollSleep;

        /// <summary>Images (one per camera, in SetCameras order), frame id, ms since the last RestartTimingEngine.</summary>
        public event Action<List<Image>, int, double> ImageReceived;

        /// <summary>Frames per second; applied by RestartTimingEngine.</summary>
        public int CaptureFPS { get; set; } = 5;

        /// <summary>The applied frame period in ms.</summary>
        public double DeltaT
        {
            get { lock (_lock) return _period; }
        }

        /// <summary>Logs every trigger.</summary>
        public bool ShowLog { get; set; }

        public CameraCaptureThread()
        {
            RestartTimingEngine();
        }

        /// <summary>
        /// Applies CaptureFPS, sets the clock and the frame id to 0 and delivers from now on (a
        /// paused engine runs again), the first frame at once.
        /// </summary>
        public void RestartTimingEngine()
        {
            lock (_lock)
            {
                _period = 1000.0 / CaptureFPS;
                _clock.Restart();
                _nextTick = 0;
                _frameId = 0;
                _delivering = true;
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>The longest wait between two looks at the clock; 0 waits until the next frame is due.</summary>
        public void SetPollingSleepTime(int ms)
        {
            lock (_lock) _pollSleep = ms;
        }

        public void SetCameras(CameraDevice[] cams)
        {
            lock (_lock) _cams = cams;
        }

        /// <summary>Starts the thread if it is not running, and delivers frames.</summary>
        public void Start()
        {
            lock (_lock)
            {
                _delivering = true;
                Monitor.PulseAll(_lock);
                if (_thread != null)
                    return;
                _thread = new Thread(Run) { IsBackground = true, Name = "CameraCaptureThread" };
                _thread.Start();
            }
        }

        /// <summary>Ends the thread and waits for it.</summary>
        public void Stop()
        {
            Thread t;
            lock (_lock)
            {
                Monitor.PulseAll(_lock);
                t = _thread;
                _thread = null;
            }
            t?.Join();
        }

        /// <summary>Stops delivering frames; the thread and the clock keep running.</summary>
        public void Pause()
        {
            lock (_lock) _delivering = false;
        }

        public void Resume()
        {
            lock (_lock)
            {
                _delivering = true;
                Monitor.PulseAll(_lock);
            }
        }

        void Run()
        {
            while (true)
            {
                CameraDevice[] cams;
                int frameId;
                double timeMs;
                lock (_lock)
                {
                    if (_thread == null)
                        return;
                    if (!_delivering)
                    {
                        Monitor.Wait(_lock);
                        continue;
                    }
                    timeMs = _clock.Elapsed.TotalMilliseconds;
                    double wait = _nextTick * _period - timeMs;
                    if (wait > 0)
                    {
                        if (_pollSleep > 0)
                            wait = System.Math.Min(wait, _pollSleep);
                        Monitor.Wait(_lock, (int)System.Math.Ceiling(System.Math.Min(wait, int.MaxValue)));
                        continue;
                    }
                    // A frame's time is its trigger time on the engine's clock: the first frame
                    // after RestartTimingEngine is at 0 ms.
                    long tick = (long)(timeMs / _period);
                    timeMs = tick * _period;
                    _nextTick = tick + 1;
                    frameId = _frameId++;
                    cams = _cams;
                }

                if (ShowLog)
                    Logger.Debug($"Trigger: frame {frameId}, t = {timeMs:0.000}ms");
                var imgs = cams.Select(cam => cam.Grab()).ToList();
                // A failing handler must not end the capture thread.
                try
                {
                    ImageReceived?.Invoke(imgs, frameId, timeMs);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
            }
        }
    }
}
