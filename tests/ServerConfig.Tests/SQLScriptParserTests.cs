/*
 * Tests the two ways SQLScriptParser turns a script into an array of command strings. One reads a
 * DataTable loaded from XML and gives one command per row of its SQL_SCRIPT column. The other
 * splits a script file at its GO lines. Both fill the array and the error text through ref
 * parameters.
 */
using System.Data;
using System.IO;
using Xunit;

namespace ServerConfig.Tests
{
    public class SQLScriptParserTests
    {
        [Fact]
        public void ScriptTableReadFromXmlBecomesOneCommandPerRow()
        {
            // Two SCRIPT_TABLE elements, so ReadXml makes a table of that name with a SQL_SCRIPT
            // column and two rows, in document order.
            string sXml = "<NewDataSet><SCRIPT_TABLE><SQL_SCRIPT>CREATE DATABASE [WrenchDB]</SQL_SCRIPT></SCRIPT_TABLE>"
                        + "<SCRIPT_TABLE><SQL_SCRIPT>USE [WrenchDB]</SQL_SCRIPT></SCRIPT_TABLE></NewDataSet>";
            DataSet oDs = new DataSet();
            oDs.ReadXml(new StringReader(sXml));
            string[] sCommands = null;
            string sErr = "";

            SQLScriptParser.Generate_CommandFromTable(oDs.Tables["SCRIPT_TABLE"], ref sCommands, ref sErr);

            Assert.Equal("", sErr);
            Assert.Equal(new[] { "CREATE DATABASE [WrenchDB]", "USE [WrenchDB]" }, sCommands);
        }

        [Fact]
        public void TableWithoutScriptColumnReportsTheError()
        {
            DataTable oDt = new DataTable("SCRIPT_TABLE");
            // The table has only a column with another name, so the parser finds no SQL_SCRIPT
            // column to read.
            oDt.Columns.Add("OTHER");
            oDt.Rows.Add("x");
            string[] sCommands = null;
            string sErr = "";

            SQLScriptParser.Generate_CommandFromTable(oDt, ref sCommands, ref sErr);

            Assert.Contains("SQL_SCRIPT", sErr);
        }

        [Fact]
        public void ScriptFileBecomesOneCommandPerGoBatch()
        {
            string sFile = Path.GetTempFileName();
            // Five lines with two GO separators give three batches; the pipe in the middle line
            // must come through as plain text.
            File.WriteAllLines(sFile, new[] { "CREATE DATABASE WrenchDB", "GO", "SELECT 1 | 2", "GO", "CREATE TABLE T (ID int)" });
            string[] sCommands = null;
            string sErr = "";

            int iResult = SQLScriptParser.Generate_CommandsFromSQLScript(sFile, ref sCommands, ref sErr);
            File.Delete(sFile);

            Assert.Equal(1, iResult);
            // The expected array shows that the GO lines are dropped and that the second and third
            // batches begin with a space.
            Assert.Equal(new[] { "CREATE DATABASE WrenchDB", " SELECT 1 | 2", " CREATE TABLE T (ID int)" }, sCommands);
        }
    }
}
