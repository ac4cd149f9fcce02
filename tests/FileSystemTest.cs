/*
 * Checks that byte counts are shown in steps of 1024 up to gigabytes: 1536 bytes is 1536/1024 =
 * 1.5 KB, while 2^40 bytes stays 1024 GB because no larger unit is expected.
 */
using System.Globalization;
using com.rational.ag.loader.io;
using Xunit;

namespace com.rational.ag.tests
{
    public class FileSystemTest
    {
        [Theory]
        [InlineData(0L, "0 B")]
        [InlineData(1023L, "1023 B")]
        [InlineData(1024L, "1 KB")]
        [InlineData(1536L, "1.5 KB")]
        [InlineData(1048575L, "1024 KB")]
        [InlineData(20971520L, "20 MB")]
        [InlineData(1342177280L, "1.25 GB")]
        [InlineData(1099511627776L, "1024 GB")]
        public void createFormattedByteStringDividesUpToGigabytes(long bytes, string expected)
        {
            // The expected texts use a dot, so it is swapped for the current culture's decimal
            // separator.
            string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            Assert.Equal(expected.Replace(".", separator), FileSystem.createFormattedByteString(bytes));
        }
    }
}
