/*
 * Holds the EventRecorder shared by the plugin-manager code. The static constructor reuses
 * CVInfoRetrievalModule's recorder; if that is null, it creates and initializes its own before
 * Recorder is first read.
 */
using System.Xml.Serialization;

using DM2ContentIndexingMsg;
using Pelvevel.InfoMgmt;

namespace Pelvevel.InfoRetrieval
{
    /// <summary>
    /// static implementation to be used by PluginManagerCore
    /// </summary>
    public static class PluginMgrMod
    {
        static PluginMgrMod()
        {
            Recorder = CVInfoRetrievalModule.Recorder;
            if (Recorder == null)
            {
                Recorder = new EventRecorder();
                Recorder.Initialize("Instance001", "PluginManager");
            }
        }

        public static EventRecorder Recorder { get; set; }

       
    }
}
