/*
 * One EventRecorder, created once, shared by every caller of Recorder.
 */
using Pelvevel.InfoMgmt;

namespace Pelvevel.InfoRetrieval
{
    public static class CVInfoRetrievalModule
    {
        public static EventRecorder Recorder { get; } = new EventRecorder();
    }
}
