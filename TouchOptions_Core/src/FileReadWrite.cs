using System;
using System.Linq;

namespace TouchOptions_Core
{
    /// <summary>
    /// Singleton for the line-based settings file. Values are found by line number, so WriteToFile
    /// and ReadFrmFile must keep the same order.
    /// </summary>
    public sealed class FileReadWrite
    {
        private static readonly FileReadWrite _instance = new FileReadWrite();

        public static FileReadWrite Instance
        {
            get { return _instance; }
        }

        string RightClick;
        string DoubleClick;
        string Zoom;
        string Drag;
        string Win7Drag;

        private FlagSetting FS = FlagSetting.Instance;
        private BitWiseOperations BW = BitWiseOperations.Instance;

        //Writing Data back to the file after all changes
        public void WriteToFile(string FileName, string data)
        {
            // FileMode.Create empties the file before the lines below are appended.
            using (System.IO.FileStream fs = new System.IO.FileStream(FileName, System.IO.FileMode.Create))
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs))
                {
                    for (int i = 0; i < 1; i++)
                    {
                        sr.ReadLine();
                    }
                }
            }
            WriteAppData(FileName, data); // Data to be written for the flag settings 
            WriteAppData(FileName, "ApplicationName"); 
            WriteAppData(FileName, InputString.MT2_64);
            WriteAppData(FileName, InputString.TouchOptions);
            WriteAppData(FileName, InputString.TuioApplication);
            WriteAppData(FileName, "TuioDetails");
            WriteAppData(FileName, InputString.TuioHost);
            WriteAppData(FileName, InputString.tempTuioPort);
            WriteAppData(FileName, "TouchConfiguration");
            WriteAppData(FileName, "DoubleClick=" + Convert.ToString(InputBool.disableDoubleClick));
            WriteAppData(FileName, "RightClick=" + Convert.ToString(InputBool.disableRightClick));
            WriteAppData(FileName, "Zoom=" + Convert.ToString(InputBool.disableZoom));
            WriteAppData(FileName, "Drag=" + Convert.ToString(InputBool.disableDrag));
            WriteAppData(FileName, "LogData=" + InputString.HideWindow);
            WriteAppData(FileName, "RightClickRange=" + Convert.ToString(InputInt.CountIndexRange80));
        }

        //Read All the lines one by one from the file and store the hard set
        //from line 1 in a string "line" and set flag and store the TuioPort,TuioHost
        //,TouchConfiguration.      
        public int ReadFrmFile(string FileName)
        {
            if (System.IO.File.Exists(FileName)) // Check the existence of the file, if it exists go inside and continue the processing.
            {
                InputString.line = GetData(FileName, 1);
                InputString.MT2_64 = GetData(FileName, 3);
                InputString.TuioHost = GetData(FileName, 7);
                InputString.tempTuioPort = GetData(FileName, 8);
                DoubleClick = GetData(FileName, 10);
                RightClick = GetData(FileName, 11);
                Zoom = GetData(FileName, 12);
                Drag = GetData(FileName, 13);
                InputString.HideWindow = FS.SplitString(GetData(FileName, 14));
                InputInt.CountIndexRange80 = Convert.ToInt32(FS.SplitString(GetData(FileName, 15)));

                // Clamped to 35 or more, e.g. 20 becomes 35; larger values are kept.
                if (InputInt.CountIndexRange80 < InputInt.LeastRightClickRange)
                    InputInt.CountIndexRange80 = InputInt.LeastRightClickRange;

                FS.TouchConfigFlagSet(DoubleClick, RightClick, Zoom, Drag);

                return SetFlag(InputString.line, true); // Set the value from the requisite line (line 1)  to the flag
            }
            else // If the file does not exist , the FenveTraDataFile is written with the flag setting and 0 & rather than
            //opening a new file and creating a new file for the purpose of flag settings only.
            {
                // The new file is always written as FenveTraDataFile.txt, with the current line
                // value and current settings.
                WriteToFile("FenveTraDataFile.txt", InputString.line);
                return SetFlag(InputString.line, false);
            }
        }

        // Set the value given to the flag setting. 
        public unsafe int SetFlag(string data, bool DataFilePresent)
        {
            int flagTemp;
            int finalFlag = 0; // Find the Flag temp value and assign it to the final flag
            // The line must parse as an integer, or Convert throws.
            flagTemp = Convert.ToInt32(data);

            // Obtain the handle to the Shared Memory
            int* byteview = (int*)FS.GetSharedMemFlag();
            InputMutex.itsMutexData.WaitOne();

            // Retrieve the current value of Shared Memory
            InputInt.ShMem_Flag_Settings = *byteview;

            // Get the SHM Bit Values

            if (BW.GetShmFlag(InputInt.WinTouch) == 1)
                finalFlag = InputInt.MultiTouchWin7;
            // Later checks win: bit 8 overrides 2, and 2 overrides 1, e.g. bits 1 and 8 together
            // give 0.
            if (BW.GetShmFlag(InputInt.Mouse) == 1)
                finalFlag = InputInt.SingleTouchInput2;
            if (BW.GetShmFlag(InputInt.Custom) == 1)
                finalFlag = InputInt.MultiTouchCustom;
            // Win7Touch is only set here; with neither bit 16 nor bit 32 it keeps its earlier
            // value.
            if (BW.GetShmFlag(InputInt.One_Touch_Win7) == 1)
                InputInt.Win7Touch = InputInt.ONETOUCH;
            if (BW.GetShmFlag(InputInt.Two_Touch_Win7) == 1)
                InputInt.Win7Touch = InputInt.TWOTOUCH;
            if (BW.GetShmFlag(InputInt.Disable_Drag) == 1)
                InputBool.disableWin7Drag = true;
            if (BW.GetShmFlag(InputInt.Disable_Drag) == 0)
                InputBool.disableWin7Drag = false;
            if (BW.GetShmFlag(128) == 1)
                InputBool.DontMinimize = true;
            if (BW.GetShmFlag(128) == 0)
                InputBool.DontMinimize = false;

            InputMutex.itsMutexData.ReleaseMutex();

            // With a file, the file's flag is returned unless shared memory says 1; then the
            // result is 1 on 6.1 or later, else 2. Without a file, the result is the shared memory
            // flag, or 2 before 6.1.
            if (DataFilePresent == true)
            {
                if (finalFlag == InputInt.MultiTouchWin7)
                {
                    if (FS.FlagSetOs() == false)
                    {
                        return InputInt.SingleTouchInput2;
                    }

                    return finalFlag;
                }
                else
                    return flagTemp;
            }
            else
            {
                if (FS.FlagSetOs() == false)
                {
                    return InputInt.SingleTouchInput2;
                }

                return finalFlag;
            }
        }

        // Write the Application Data naming the component at the very top of the .txt
        public void WriteAppData(string FileName, string data)
        {
            try // Filestream is used to open the file and to append the data to the text file
            {
                // Append creates the file if it does not exist.
                using (System.IO.FileStream AppFile = new System.IO.FileStream(FileName, System.IO.FileMode.Append))
                {
                    using (System.IO.TextWriter textWrite = new System.IO.StreamWriter(AppFile))
                    {
                        textWrite.WriteLine(data);
                    }
                }
            }

            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        // Method to get the data in the requried line number.
        public string GetData(string filename, int linenumber)
        {
            try // to find the data in the required line number
            {
                using (System.IO.StreamReader objReader = new System.IO.StreamReader(filename))
                {
                    // linenumber is 1-based; reading past the end returns null, and any exception
                    // shows a message and returns null.
                    for (int i = 1; i < linenumber; i++)
                    {
                        objReader.ReadLine();
                    }
                    return objReader.ReadLine();
                }
            }

            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
                return null;
            }
        }
    }
}
