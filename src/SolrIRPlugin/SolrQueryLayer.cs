using Pelvevel.InfoRetrieval;

namespace SolrIRPlugin
{
    public class SolrQueryLayer : IQueryLayer
    {
    }

    public class SolrQueryLayerAnalytics : SolrQueryLayer
    {
    }

    /// <summary>
    /// Exports through the Solr layer it is built over, kept as BaseQL.
    /// </summary>
    public class SolrSelectExportHandler : IQueryLayer
    {
        public SolrSelectExportHandler(SolrQueryLayer baseQL)
        {
            BaseQL = baseQL;
        }

        public SolrQueryLayer BaseQL { get; }
    }

    public class SelectCursorExportHandler : SolrSelectExportHandler
    {
        public SelectCursorExportHandler(SolrQueryLayer baseQL) : base(baseQL)
        {
        }
    }
}
