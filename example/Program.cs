/*
 * Builds a WM_COPYDATA message for each argument as a sender would, then unpacks it through
 * Message.GetLParam as a receiving window would and prints it. The text travels as UTF-8 bytes in
 * an unmanaged buffer that the COPYDATASTRUCT points to, so both blocks are freed only after the
 * read.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


namespace Office365MB
{
    /// <summary>
    /// Plays the main application's part: sends each argument as one WM_COPYDATA message and reads
    /// it back as the receiving window would.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            ST_GW_GUI_THEME theme = new ST_GW_GUI_THEME();
            theme.SetValue();
            Console.WriteLine("theme: {0} \"{1}\" \"{2}\" \"{3}\"", theme.m_iTheme, theme.strData1, theme.strData2, theme.strData3);

            foreach (string arg in args)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(arg);
                IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
                Marshal.Copy(bytes, 0, buffer, bytes.Length);
                COPYDATASTRUCT cds = new COPYDATASTRUCT();
                cds.dwData = (IntPtr)Constants.MSG_OFFICE365_GET_MB_WITH_DELEGATE;
                // cbData counts bytes, not characters: "邮箱" is 2 characters but 6 UTF-8 bytes, and
                // no terminator is added, so the reader depends on this length.
                cds.cbData = bytes.Length;
                cds.lpData = buffer;
                IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
                Marshal.StructureToPtr(cds, lParam, false);
                // With a zero window handle the message is only built here and never sent.
                Message m = Message.Create(IntPtr.Zero, Constants.WM_COPYDATA, IntPtr.Zero, lParam);

                COPYDATASTRUCT received = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
                byte[] read = new byte[received.cbData];
                Marshal.Copy(received.lpData, read, 0, received.cbData);
                Console.WriteLine("msg 0x{0:X}: api {1}, cbData {2}, text \"{3}\"", m.Msg, (int)received.dwData, received.cbData, Encoding.UTF8.GetString(read));
                Marshal.FreeHGlobal(lParam);
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
