/*
 * Tests the shared SearchResultsFactory: one instance whatever name is asked for, logging through
 * the module recorder, managers only for FAST5 and SPP contexts, and proxies sharing the context
 * object with their manager. The fixed container mixes usable contexts with a FAST4 entry, a null
 * and an empty HostType to check that they are skipped. Each test calls GetInstance afresh, so all
 * of them work on the same factory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Pelvevel.InfoRetrieval;
using Pelvevel.InfoRetrieval.FAST;
using Pelvevel.InfoRetrieval.SharePoint;
using Xunit;

namespace IRPluginManagerCore.Tests
{
    public class SearchResultsFactoryTests
    {
        // FAST5, FAST4 and SPP, with a null entry and one with an empty HostType between them.
        private static IRSearchContainer Container()
        {
            return new IRSearchContainer
            {
                Criteria = new IRSearchCriteria(),
                ContextSet = new List<IRContextInfo>
                {
                    new IRContextInfo { HostType = "FAST5", Identifier = "fast-01" },
                    new IRContextInfo { HostType = "FAST4", Identifier = "fast-02" },
                    null,
                    new IRContextInfo { HostType = "", Identifier = "none" },
                    new IRContextInfo { HostType = "SPP", Identifier = "sp-01" },
                }
            };
        }

        [Fact]
        public void GetInstanceGivesOneFactoryThatLogsThroughTheModuleRecorder()
        {
            StringWriter log = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(log);
            // Trace.Listeners is process-wide, so the listener is removed in finally to keep other
            // tests' trace output out of this log even when an assert fails.
            Trace.Listeners.Add(listener);
            try
            {
                ISearchResultsFactory factory = SearchResultsFactory.GetInstance("Instance001");
                // A different name still returns the same factory.
                Assert.Same(factory, SearchResultsFactory.GetInstance("Instance002"));
                Assert.Same(CVInfoRetrievalModule.Recorder, PluginMgrMod.Recorder);
                // A null container makes the factory log a failure at level 1 instead of throwing.
                factory.GetSearchResultsManager(null);
                // Flushed before the log is read, since the writer may buffer.
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // EventRecorder writes instance, app, [level], message, so the recorder must have been
            // initialized with Instance001 and InfoRetriever.
            Assert.Contains("Instance001 InfoRetriever [1] SearchResultsFactory:GetSearchResultsManager:Couldnt fetch", log.ToString());
        }

        [Fact]
        public void GetSearchResultsManagerGivesAManagerForFAST5AndSPPOnly()
        {
            ISearchResultsFactory factory = SearchResultsFactory.GetInstance("Instance001");

            // Of five entries only FAST5 and SPP yield managers, in container order; Name and ID
            // come from HostType and Identifier.
            Assert.Collection(factory.GetSearchResultsManager(Container()),
                m => { Assert.IsType<FASTSearchResultsManager>(m); Assert.Equal("FAST5", m.Name); Assert.Equal("fast-01", m.ID); },
                m => { Assert.IsType<SharePointSearchResultsManager>(m); Assert.Equal("SPP", m.Name); Assert.Equal("sp-01", m.ID); });
            // An empty context list gives null, not an empty list.
            Assert.Null(factory.GetSearchResultsManager(new IRSearchContainer { Criteria = new IRSearchCriteria(), ContextSet = new List<IRContextInfo>() }));
        }

        [Fact]
        public void GetSearchResultsManagerProxyWrapsEachManagerWithItsContext()
        {
            IRSearchContainer box = Container();
            List<ISearchResultsManagerProxy> proxies = SearchResultsFactory.GetInstance("Instance001").GetSearchResultsManagerProxy(box);

            // Contexts 0 and 4 are the FAST5 and SPP entries; AssertProxy checks identity, not
            // equality.
            Assert.Collection(proxies,
                p => AssertProxy(p, box.ContextSet[0], typeof(FASTSearchResultsManager)),
                p => AssertProxy(p, box.ContextSet[4], typeof(SharePointSearchResultsManager)));
        }

        private static void AssertProxy(ISearchResultsManagerProxy proxy, IRContextInfo context, Type managerType)
        {
            Assert.IsType<GenericSearchResultsProxy>(proxy);
            Assert.IsType(managerType, proxy.ResultsMgr);
            Assert.Same(context, proxy.Context);
            // The proxy and its manager share the very context object from the container.
            Assert.Same(context, proxy.ResultsMgr.Context);
        }

        [Fact]
        public void ExecuteSearchOnEachProxyNamesItsEngineAndForwardsNoNullCriteria()
        {
            IRSearchContainer box = Container();
            List<ISearchResultsManagerProxy> proxies = SearchResultsFactory.GetInstance("Instance001").GetSearchResultsManagerProxy(box);

            IRResultCollection fast = Assert.IsType<IRResultCollection>(proxies[0].ExecuteSearch(box.Criteria));
            IRResultCollection spp = Assert.IsType<IRResultCollection>(proxies[1].ExecuteSearch(box.Criteria));
            // enginename and engineid echo the context's HostType and Identifier.
            Assert.Equal(("FAST5", "fast-01"), (fast.IndividualResponse.enginename, fast.IndividualResponse.engineid));
            Assert.Equal(("SPP", "sp-01"), (spp.IndividualResponse.enginename, spp.IndividualResponse.engineid));
            // A call after a successful one must not hand back the earlier results.
            Assert.Null(proxies[0].ExecuteSearch(null));
        }
    }
}
