/*
 * Checks that Logging writes an information line and an exception into loader.log in the current
 * folder, which TemporaryFolder makes empty for this test.
 */
using System;
using System.IO;
using com.rational.ag.loader.io;
using Xunit;

namespace com.rational.ag.tests
{
    public class LoggingTest : TemporaryFolder
    {
        [Fact]
        public void writesMessagesAndExceptionsToLoaderLog()
        {
            // The exception is really thrown so it gets a stack trace, which lets the log name
            // this test method.
            try
            {
                throw new InvalidOperationException("package broken");
            }
            catch (InvalidOperationException exp)
            {
                Logging.logInformation("update found");
                Logging.logError(exp);
            }

            string log = File.ReadAllText(Path.Combine(this.path, "loader.log"));
            Assert.Contains("INFO update found", log);
            Assert.Contains("ERROR System.InvalidOperationException: package broken", log);
            Assert.Contains(nameof(writesMessagesAndExceptionsToLoaderLog), log);
        }
    }
}
