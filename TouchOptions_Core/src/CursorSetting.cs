/*
 * Swaps the Windows arrow cursor for one loaded from a file and later restores the system cursors;
 * exceptions are shown in a message box, not rethrown.
 */
using System;






namespace TouchOptions_Core
{
    public sealed class CursorSetting
    {
        public CursorSetting() { }

        private static readonly CursorSetting _instance = new CursorSetting();

        public static CursorSetting Instance
        {
            get
            {
                return _instance;
            }

        }
        public void ReplaceCursor(String FileName)//FileName is associated cursor file
        {
            try
            {
                // The cursor loaded from FileName takes the place of the arrow cursor (IDC_ARROW).
                importingDll.SetSystemCursor(importingDll.LoadCursorFromFile(FileName), INPUT.IDC_ARROW);
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.ToString());

            }
        }
        public void ResetCursor()
        {

            try
            {

                // SPI_SETCURSORS makes Windows reload the system cursors, undoing ReplaceCursor.
                importingDll.SystemParametersInfo(INPUT.SPI_SETCURSORS, 0, 0, 0);

            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.ToString());
            }

        }
    }
}
