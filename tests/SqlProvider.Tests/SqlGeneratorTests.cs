/*
 * Checks two things without running a query: the T-SQL text SqlGenerator produces for a row window
 * and ToString, and how SchemaWatcher merges a burst of file changes into one notice.
 */
using System.IO;
using System.Threading;
using ValteMex.Data.SWQL;
using ValteMex.InformationService.DataProviders;
using Xunit;

namespace SqlProvider.Tests
{
    /// <summary>What the stand-in cannot show: T-SQL text only SQL Server would judge, and SchemaWatcher.</summary>
    public class SqlGeneratorTests
    {
        [Fact]
        public void RowWindowIsReadInRowOrderAndToStringKeepsLongValues()
        {
            string sql = SqlGenerator.GenerateSQL(SwqlParser.Parse(
                "SELECT ToString(n.Caption) AS Text FROM Nodes n ORDER BY n.Caption WITH ROWS 1 TO 2").SelectStatements[0], new SqlDataProvider());
            // ToString converts to nvarchar(max), so long values are not cut to a fixed length.
            Assert.Contains("CONVERT(nvarchar(max),[n].[Caption]) AS Text", sql);
            // A WITH ROWS window numbers the rows and filters on RowNum. The trailing ORDER BY
            // returns the window in row-number order.
            Assert.EndsWith("WHERE [RowNum] BETWEEN 1 AND 2\r\nORDER BY [RowNum]", sql);
        }

        [Fact]
        public void SchemaWatcherGivesOneNoticePerBurst()
        {
            string file = Path.GetTempFileName();
            var watcher = new SchemaWatcher(1000);
            int notices = 0;
            // AnyChange may be raised off the test thread, so the count is updated with
            // Interlocked.
            watcher.AnyChange += sender => Interlocked.Increment(ref notices);
            watcher.Initialize(new[] { file }, new string[0]);
            // Five writes 100 ms apart form one burst.
            for (int i = 0; i < 5; i++)
            {
                File.AppendAllText(file, "<schema/>");
                Thread.Sleep(100);
            }
            // After the three-second wait exactly one notice must have arrived for the whole
            // burst, with 1000 passed to the watcher's constructor.
            Thread.Sleep(3000);
            Assert.Equal(1, notices);
            File.Delete(file);
        }
    }
}
