using Xunit;

namespace Telbetra.Version6.Tests
{
    public class Version6ToWideCharConverterTests
    {
        [Fact]
        public void DisposeTwiceFreesOnceAndStopsConversion()
        {
            Version6ToWideCharConverter converter = new Version6ToWideCharConverter();
            converter.Dispose();
            converter.Dispose();

            string converted = "unchanged";
            Assert.False(converter.Convert(new byte[] { 0x43, 0x61 }, ref converted));
            Assert.Equal("unchanged", converted);
        }
    }
}
