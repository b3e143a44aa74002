/*
 * Reads a card scheme's settlement file, named scheme_date.txt in the run folder, and prefixes
 * each line with the scheme and date separated by semicolons. Returns 0 with a count message, or
 * -1 with the exception text on failure.
 */
using System;

namespace EvlevexCSLoader
{
    public class EJCSLoader
    {
        public int Load_CS(string RunPath, string SettDate, string CardSchemeName, ref string RetMsg)
        {
            try
            {
                string[] Records = System.IO.File.ReadAllLines(System.IO.Path.Combine(RunPath, CardSchemeName + "_" + SettDate + ".txt"));
                System.Text.StringBuilder Lines = new System.Text.StringBuilder();
                foreach (string Record in Records)
                {
                    Lines.Append(CardSchemeName + ";" + SettDate + ";" + Record + Environment.NewLine);
                }
                // The batch is built before anything is written, so a failed read leaves
                // EJDAD_CS.txt untouched. Appending means a repeated run adds the same lines
                // again.
                System.IO.File.AppendAllText(System.IO.Path.Combine(RunPath, "EJDAD_CS.txt"), Lines.ToString());
                RetMsg = Records.Length + " " + CardSchemeName + " records loaded for " + SettDate;
                return 0;
            }
            catch (Exception Ex)
            {
                RetMsg = Ex.Message;
                return -1;
            }
        }
    }
}
