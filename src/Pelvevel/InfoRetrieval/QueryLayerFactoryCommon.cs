using SolrIRPlugin;

namespace Pelvevel.InfoRetrieval
{
    public interface IQueryLayer
    {
    }

    public enum SearchProvider { Solr }

    public enum QueryLayerType { Search, Analytics }

    public enum ExportType { Select, SelectCursor }

    /// <summary>
    /// Builds what QueryLayerFactory does not build itself.
    /// </summary>
    public class QueryLayerFactoryCommon
    {
        /// <summary>
        /// Every Solr type, cloud and multi-node included, gets the plain SolrQueryLayer.
        /// </summary>
        public static IQueryLayer GetQueryLayer(SearchProvider provider,
                    QueryLayerType type, bool isCloud, bool isMultiNode)
        {
            IQueryLayer qHandler = null;

            if (provider == SearchProvider.Solr)
                qHandler = new SolrQueryLayer();

            return qHandler;
        }

        /// <summary>
        /// No other export layer exists: null means no handler.
        /// </summary>
        public static IQueryLayer GetExportLayer(SearchProvider provider,
                    ExportType type, IQueryLayer baseQL)
        {
            return null;
        }
    }
}
