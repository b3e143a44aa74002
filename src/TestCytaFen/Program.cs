/*
 * Runs one card-scheme load through EJCSLoader.Load_CS and reports the outcome. The first two
 * arguments are handed to the loader in reverse order, with an optional third one choosing the run
 * directory. The return code and message are then printed to the console and appended to a per-day
 * log file.
 */
using System;

namespace TestCytaFen
{
    class Program
    {
        static void Main(string[] args)
        {
            EvlevexCSLoader.EJCSLoader EJCSLoader1 = new EvlevexCSLoader.EJCSLoader();
            string RetMsg = "";
            int RetVal = 0;
            string CurrentDateStamp;
            string RunPath = AppDomain.CurrentDomain.BaseDirectory;
            // Builds a yyyyMMdd stamp, padding month and day (month 3 becomes "03"), so each day
            // appends to its own log file.
            CurrentDateStamp = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0');

            if (args.Length == 3)
            {
                // A third argument replaces the executable's base directory as the path handed to
                // the loader.
                RunPath = args[2].Trim();
                // The Logs path is relative to the working directory, and that folder must already
                // exist or AppendAllText throws.
                System.IO.File.AppendAllText(@"Logs\EJDAD_LOADER_CONSOLE_" + CurrentDateStamp + ".log", DateTime.Now.Date.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " :::: Processing For " + args[0] + "-" + args[1] + Environment.NewLine);
                RetVal = EJCSLoader1.Load_CS(RunPath, args[1], args[0], ref RetMsg);
            }
            else if (args.Length == 2)
            {
                System.IO.File.AppendAllText(@"Logs\EJDAD_LOADER_CONSOLE_" + CurrentDateStamp + ".log", DateTime.Now.Date.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " :::: Processing For " + args[0] + "-" + args[1] + Environment.NewLine);
                RetVal = EJCSLoader1.Load_CS(RunPath, args[1], args[0], ref RetMsg);
            }
            else
            {
                // -1000 marks a wrong argument count; the loader is not called.
                RetVal = -1000;
                RetMsg = "Invalid Number of Arguments... Need two Arguments (Argument1=CardSchemeName(AMEX), Argument2=SettDate(YYMMDD)";
            }
            Console.WriteLine("The Return Code is <" + RetVal + ">");
            Console.WriteLine(RetMsg);
            // Runs in every branch, so an argument error is logged too.
            System.IO.File.AppendAllText(@"Logs\EJDAD_LOADER_CONSOLE_" + CurrentDateStamp + ".log", DateTime.Now.Date.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " :::: Response Code = " + RetVal + Environment.NewLine);
            System.IO.File.AppendAllText(@"Logs\EJDAD_LOADER_CONSOLE_" + CurrentDateStamp + ".log", DateTime.Now.Date.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + " :::: Response Message = " + RetMsg + Environment.NewLine);
        }
    }
}
