// Stand-in for CommonMark.CommonMarkConverter (CommonMark.NET): Markdown to HTML, handed on to Markdig.
namespace CommonMark
{
    public static class CommonMarkConverter
    {
        public static string Convert(string source)
        {
            return source == null ? null : Markdig.Markdown.ToHtml(source);
        }
    }
}
