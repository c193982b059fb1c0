// Stand-in for the GData .NET client library's extension elements (Google.GData.Extensions).
namespace Google.GData.Extensions
{
    public class SimpleElement
    {
        public string Value { get; set; }
    }
}
