/*
 * Splits a SQL script into separate commands, or takes one command from each table row.
 * Generate_CommandsFromSQLScript makes two passes. The first drops blank and comment lines, cuts
 * "--" comments, removes one collation clause before the first GO, and turns GO lines into "|"
 * markers. The second joins the lines between markers into one command each. Both methods report
 * errors through a ref string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace ServerConfig
{
    /// <summary>
    /// Provides methods for parsing SQL script file
    /// </summary>
    public class SQLScriptParser
    {
        /// <summary>
        /// Returns 1 with rsSqlCommands filled, or -1 with rsErr set; rsSqlCommands is set to null
        /// first, so a failure never hands back an earlier array.
        /// </summary>
        public static int Generate_CommandsFromSQLScript(string vsScriptFileName, ref string[] rsSqlCommands, ref string rsErr)
        {
            bool bPastFirstGo = false;
            int iReturn = -1;
            int iLineCount = 0;
            string sLine = "";
            string sPrevLine = "";
            string[] sAllLines = null;
            System.Collections.ArrayList oAList = new System.Collections.ArrayList();

            rsSqlCommands = null;

            try
            {
                if (vsScriptFileName.Trim().Equals(""))
                {
                    throw new Exception("Input file name is empty");
                }
                if (!File.Exists(vsScriptFileName))
                {
                    throw new Exception("'" + vsScriptFileName + "'" + " does not exists");
                }
                // iLineCount stays 0, so each list starts with no capacity, which is then raised
                // by one per added line.
                oAList.Capacity = iLineCount;

                sAllLines = File.ReadAllLines(vsScriptFileName);
                if (sAllLines.Length == 0)
                {
                    throw new Exception("Input script file is empty");
                }
                foreach (string s in sAllLines)
                {
                    sLine = s;
                    // check for the first "GO" line in SQL script file
                    if (sLine.Trim().ToUpper().Equals("GO") && bPastFirstGo == false)
                    {
                        // The first GO ends the header part; after it, collation clauses are kept.
                        bPastFirstGo = true;
                    }

                    if (bPastFirstGo == false)
                    {
                        // Only this exact clause, and only on lines before the first GO, is
                        // removed.
                        sLine = sLine.Replace("COLLATE SQL_Latin1_General_CP1_CI_AS", "");
                    }

                    // check for any comment or empty line
                    if (sLine.Trim().Equals(""))
                    {
                        continue;
                    }
                    // This test looks at the untrimmed first character, so only a '*' in the first
                    // column drops the line.
                    if (sLine[0].ToString().Equals("*"))
                    {
                        continue;
                    }
                    if (sLine.Trim().Length >= 2)
                    {
                        if (sLine.Trim().Substring(0, 2).Equals("--"))
                        {
                            continue;
                        }
                        if (sLine.Trim().Substring(0, 2).Equals("/*"))
                        {
                            continue;
                        }
                    }
                    if (sLine.ToUpper().Trim().Equals("GO"))
                    {
                        // GO in any letter case becomes the "|" marker that the second pass splits
                        // on.
                        sLine = "|";
                    }
                    else
                    {
                        if (sLine.Trim().Contains("--"))
                        {
                            // Everything from the first "--" onward is removed from the line.
                            sLine = sLine.Substring(0, sLine.IndexOf("--"));
                        }
                    }
                    oAList.Capacity++;
                    oAList.Add(sLine);
                }
                sAllLines = new string[oAList.Count];
                oAList.CopyTo(sAllLines);

                oAList = new System.Collections.ArrayList();
                oAList.Capacity = iLineCount;
                foreach (string sActStr in sAllLines)
                {
                    sLine = sActStr;
                    oAList.Capacity++;

                    // A CREATE DATABASE line becomes its own command at once, and any text already
                    // gathered in sPrevLine stays there for the next command.
                    if (sLine.Trim().Contains("CREATE DATABASE"))
                    {
                        // A CREATE DATABASE line is cut after its first ']', or after the name
                        // when it has no brackets, and added as a command of its own. For example,
                        // "CREATE DATABASE [Db] ON PRIMARY" becomes "CREATE DATABASE [Db]".
                        oAList.Add(sActStr.Contains("]") ? sLine.Substring(0, sActStr.IndexOf("]") + 1) : System.Text.RegularExpressions.Regex.Match(sLine, @"^.*CREATE DATABASE\s+\S+").Value);
                    }
                    else if (sLine.Equals("|"))
                    {
                        if (!sPrevLine.Trim().Equals(""))
                        {
                            oAList.Add(sPrevLine);
                        }
                        sPrevLine = "";
                    }
                    else
                    {
                        // Each line is added after a space, with tabs turned into spaces. For
                        // example, "SELECT 1", "\tFROM t" and then "|" give the command " SELECT 1
                        // FROM t".
                        sPrevLine = sPrevLine + " " + sLine.Replace("\t", " ");
                    }
                }
                // The last command needs no GO after it.
                if (!sPrevLine.Trim().Equals(""))
                {
                    oAList.Add(sPrevLine);
                }
                rsSqlCommands = new string[oAList.Count];
                oAList.CopyTo(rsSqlCommands);
                iReturn = 1;
            }
            catch (Exception Ex)
            {
                // The caller receives -1, with the exception message in rsErr.
                rsErr = Ex.Message;
                return iReturn;
            }
            return iReturn;
        }

        /// <summary>
        /// Copies the SQL_SCRIPT value of each row, in row order, into a new array of the same
        /// length. On failure, for example when the column is missing, sErr gets the full exception
        /// text including the stack trace, and the array may be only partly filled.
        /// </summary>
        public static void Generate_CommandFromTable(System.Data.DataTable oDtScript, ref string[] rsSqlCommand, ref string sErr)
        {
            try
            {
                rsSqlCommand = new string[oDtScript.Rows.Count];
                for (int iRow = 0; iRow < oDtScript.Rows.Count; iRow++)
                {
                    rsSqlCommand[iRow] = oDtScript.Rows[iRow]["SQL_SCRIPT"].ToString();
                }
            }
            catch (Exception Ex)
            {
                sErr = Ex.ToString();
            }
        }

    }
}
