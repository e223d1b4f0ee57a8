using Xunit;
namespace CalvaNix.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Rep_repeats() { Assert.Equal("abab", Common.Rep("ab", 2)); }
    }
}
