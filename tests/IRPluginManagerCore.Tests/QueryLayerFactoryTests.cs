/*
 * Pins how QueryLayerFactory hands out Solr layers: analytics gives SolrQueryLayerAnalytics, while
 * search gives the plain SolrQueryLayer. Both select export handlers are built over the very base
 * layer passed in, and a base that is not a SolrQueryLayer makes the call throw.
 */
using System;
using Pelvevel.InfoRetrieval;
using SolrIRPlugin;
using Xunit;

namespace IRPluginManagerCore.Tests
{
    public class QueryLayerFactoryTests
    {
        [Fact]
        public void GetQueryLayerBuildsAnalyticsItselfAndLeavesSearchToTheCommonFactory()
        {
            Assert.IsType<SolrQueryLayerAnalytics>(QueryLayerFactory.GetQueryLayer(SearchProvider.Solr, QueryLayerType.Analytics));
            Assert.IsType<SolrQueryLayer>(QueryLayerFactory.GetQueryLayer(SearchProvider.Solr, QueryLayerType.Search));
            // isCloud: true still gives the plain layer, matching the common factory's rule for
            // every Solr type.
            Assert.IsType<SolrQueryLayer>(QueryLayerFactory.GetQueryLayer(SearchProvider.Solr, QueryLayerType.Search, isCloud: true));
        }

        [Fact]
        public void GetExportLayerBuildsTheSelectHandlersOverTheSolrLayer()
        {
            SolrQueryLayer baseQL = new SolrQueryLayer();

            SolrSelectExportHandler select = Assert.IsType<SolrSelectExportHandler>(QueryLayerFactory.GetExportLayer(SearchProvider.Solr, ExportType.Select, baseQL));
            SelectCursorExportHandler cursor = Assert.IsType<SelectCursorExportHandler>(QueryLayerFactory.GetExportLayer(SearchProvider.Solr, ExportType.SelectCursor, baseQL));
            Assert.Same(baseQL, select.BaseQL);
            Assert.Same(baseQL, cursor.BaseQL);
        }

        [Fact]
        public void GetExportLayerThrowsWhenTheBaseLayerIsNotASolrQueryLayer()
        {
            Assert.Throws<Exception>(() => QueryLayerFactory.GetExportLayer(SearchProvider.Solr, ExportType.Select, null));
            // An export handler is an IQueryLayer but not a SolrQueryLayer, so it is rejected just
            // like null.
            Assert.Throws<Exception>(() => QueryLayerFactory.GetExportLayer(SearchProvider.Solr, ExportType.Select, new SolrSelectExportHandler(new SolrQueryLayer())));
        }
    }
}
