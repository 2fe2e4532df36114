/*
 * Holds one list row's title, description text and target URL.
 */
namespace CyleLix
{
    public class titleAndMessage
    {
        public string title { get; set; }
        public string message { get; set; }
        public string url { get; set; }
    }
}
