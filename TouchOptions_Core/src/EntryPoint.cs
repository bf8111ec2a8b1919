/*
 * Runs TouchOneInstance with the command-line arguments on an STA thread; a failure whose message
 * mentions a single-instance connection restarts the application.
 */
using System;


using System.Linq;


using TouchOptions_Core;

using System.Windows;

using System.Windows.Forms;



namespace TouchOptions_Core
{
    public class EntryPoint
    {

        [STAThread]
        public static void Main(string[] args)
        {
            

            try
            {
                TouchOneInstance Remote = new TouchOneInstance();
                Remote.Run(args);
            }
            catch (Exception e)
            {
                // Other exceptions are rethrown wrapped, keeping the original as inner exception.
                if (e.Message.Contains("single-instance") && e.Message.Contains("connect"))
                {
                    System.Windows.Forms.Application.Restart();
                }
                else
                    throw new Exception("", e);

            }



        }
    }
}
