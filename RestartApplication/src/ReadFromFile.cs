/*
 * Singleton that reads the application name from the third line of a settings file and hands it to
 * CloseApplication, which waits for the processes to end and restarts it. When the file is
 * missing, it is first created with default contents. Every method reports exceptions in a message
 * box.
 */
using System;
using System.IO;
using System.Windows;

namespace RestartApplication
{
    public sealed class ReadFromFile
    {
        private CloseApplication CA = CloseApplication.Instance;
        private static readonly ReadFromFile _instance = new ReadFromFile();
        public static ReadFromFile Instance
        {
            get
            {
                return _instance;
            }
        }
        public void Restart(String FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    ReadAppTitle(FileName);
                }
                else
                {
                    // File.Create returns an open stream, so it is closed at once to let the
                    // appending writes below open the file.
                    FileStream fs = File.Create(FileName);
                    fs.Close();
                    if (File.Exists(FileName))
                    {
                        WriteToFile(FileName, "1");
                        WriteToFile(FileName, "ApplicationName");
                        WriteToFile(FileName, InputString.MT2_64);
                        WriteToFile(FileName, InputString.TouchOptions);
                        WriteToFile(FileName, InputString.MT2Tuio);
                        WriteToFile(FileName, "TuioDetails");
                        WriteToFile(FileName, "127.0.0.1");
                        WriteToFile(FileName, "3333");
                        WriteToFile(FileName, "TouchConfiguration");
                        WriteToFile(FileName, "DoubleClick=False");
                        WriteToFile(FileName, "RightClick=False");
                        WriteToFile(FileName, "Zoom=False");
                        WriteToFile(FileName, "Drag=False");
                        WriteToFile(FileName, "LogData=0");
                        WriteToFile(FileName, "RightClickRange=35");
                        fs.Close();
                    }
                    ReadAppTitle(FileName);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        public void ReadAppTitle(String FileName)
        {
            String Data = GetData(FileName, 3);
            CA.CheckAndCloseApp(Data);
        }
        /// <summary>
        /// Skips linenumber - 1 lines and returns the next; for linenumber 3 it discards two lines.
        /// Returns null when the file is shorter or on any error; values of 1 or less return the
        /// first line.
        /// </summary>
        public String GetData(string filename, int linenumber)
        {
            try
            {
                using(StreamReader sr = new StreamReader(filename))
                {
                    for (int i = 1; i < linenumber; i++)
                        sr.ReadLine();
                    return sr.ReadLine();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return null;
            }
        }
        public void WriteToFile(String FileName, String data)
        {
            try
            {
                // Append mode creates the file if needed and writes at its end; disposing the
                // writer flushes the line.
                using (FileStream fs = new FileStream(FileName,FileMode.Append))
                {
                    using (TextWriter tw = new StreamWriter(fs))
                    {
                        tw.WriteLine(data);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
