using System.Collections.Generic;
using System.IO;
using VelriNia.Common.Converters;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using Xunit;

namespace VelriNia.Tests
{
    public class CommonTests
    {
        [Fact]
        public void PlaceholdersAreExtractedAndReplaced()
        {
            var text = "Hi [[name]], [[x]]";
            List<Placeholder> placeholders = PlaceholdersManager.ExtractPlaceholders(text);
            Assert.Equal(2, placeholders.Count);
            placeholders[0].Type = PlaceholderType.Text;
            placeholders[0].Data = "Bob";
            Assert.Equal("Hi Bob, [[x]]", PlaceholdersManager.ReplacePlaceholders(text, placeholders));
        }
    }
}
