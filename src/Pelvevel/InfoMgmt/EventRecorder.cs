using System;
using System.Diagnostics;

namespace Pelvevel.InfoMgmt
{
    /// <summary>
    /// Writes one line a call to System.Diagnostics.Trace, tagged with the instance, the app and
    /// the level.
    /// </summary>
    public class EventRecorder
    {
        private string _instance;
        private string _app;

        public void Initialize(string instance, string app)
        {
            _instance = instance;
            _app = app;
        }

        public void debugLvl(int level, string format, params object[] args)
        {
            Trace.WriteLine(String.Format("{0} {1} [{2}] {3}", _instance, _app, level, String.Format(format, args)));
        }
    }
}
