namespace DM2ContentIndexingMsg
{
    /// <summary>
    /// One engine's response to a search.
    /// </summary>
    public class EngineResponse
    {
        public string enginename { get; set; }
        public string engineid { get; set; }
    }
}
