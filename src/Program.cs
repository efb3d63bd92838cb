/*
 * Starts the tool in one of three modes chosen by the command line. "misc" opens frmMain. "mission
 * <arg>" builds a Mission from the second argument and runs one named operation on it without any
 * form. Anything else, including no arguments, opens frmTrader.
 */
using System;
using System.Windows.Forms;

namespace ArmaMySQL
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0 && args[0] == "misc")
            {
                Application.Run(new frmMain());
            }
            else if (args.Length > 1 && args[0] == "mission")
            {
                Mission m = new Mission(args[1]);
                // A missing or unrecognised third argument matches no case, so the Mission is
                // constructed and the program then exits without running an operation.
                switch (args.Length > 2 ? args[2] : "")
                {
                    case "offsetLocation": m.offsetLocation(); break;
                    case "DoorsToDB": m.DoorsToDB(); break;
                    case "LowerInd": m.LowerInd(); break;
                    case "ouPutBoth": m.ouPutBoth(); break;
                    case "ouPutMission": m.ouPutMission(); break;
                }
            }
            else
            {
                Application.Run(new frmTrader());
            }
        }
    }
}
