/*
 * Checks that the converter decodes Windows-1252 bytes, and that empty input or use after a
 * repeated Dispose returns false and leaves the output string unchanged.
 */
using Xunit;

namespace Telbetra.Version6.Tests
{
    public class Version6ToWideCharConverterTests
    {
        [Fact]
        public void ConvertDecodesWindows1252()
        {
            using(Version6ToWideCharConverter converter = new Version6ToWideCharConverter())
            {
                string converted = null;
                Assert.True(converter.Convert(new byte[] { 0x43, 0x61, 0x66, 0xE9, 0x20, 0x80, 0x20, 0x35 }, ref converted));
                Assert.Equal("Café € 5", converted);

                // Preset so the assertion proves a failed call leaves the ref argument alone.
                converted = "unchanged";
                Assert.False(converter.Convert(new byte[0], ref converted));
                Assert.Equal("unchanged", converted);
            }
        }

        [Fact]
        public void DisposeTwiceFreesOnceAndStopsConversion()
        {
            Version6ToWideCharConverter converter = new Version6ToWideCharConverter();
            converter.Dispose();
            // The second call must complete without throwing.
            converter.Dispose();

            string converted = "unchanged";
            // Returns false instead of throwing.
            Assert.False(converter.Convert(new byte[] { 0x43, 0x61 }, ref converted));
            Assert.Equal("unchanged", converted);
        }
    }
}
