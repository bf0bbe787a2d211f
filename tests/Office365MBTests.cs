/*
 * Checks that SetValue clears the theme record, that a COPYDATASTRUCT comes back intact with its
 * UTF-8 payload after travelling in a WM_COPYDATA lParam, and that the message constants keep
 * their Win32 values and a distinct, bounded set of API numbers.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Office365MB;
using Xunit;

namespace Office365MB.Tests
{
    public class Office365MBTests
    {
        [Fact]
        public void SetValueResetsThemeToEmptyState()
        {
            var theme = new ST_GW_GUI_THEME { m_iTheme = 3, strData1 = "a", strData2 = "b" };
            theme.SetValue();
            Assert.Equal(0, theme.m_iTheme);
            Assert.Equal("", theme.strData1);
            Assert.Equal("", theme.strData2);
            Assert.Equal("", theme.strData3);
        }

        [Fact]
        public void CopyDataRecordTravelsInWmCopyDataLParam()
        {
            // Three pointer-sized slots, with lpData at two pointers, match the Win32 layout; on
            // 64-bit the 4-byte cbData is followed by 4 bytes of padding.
            Assert.Equal(3 * IntPtr.Size, Marshal.SizeOf(typeof(COPYDATASTRUCT)));
            Assert.Equal(2 * IntPtr.Size, (int)Marshal.OffsetOf(typeof(COPYDATASTRUCT), "lpData"));

            byte[] bytes = Encoding.UTF8.GetBytes("alias01:FullAccess:邮箱");
            IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, buffer, bytes.Length);
            var sent = new COPYDATASTRUCT { dwData = (IntPtr)Constants.MSG_OFFICE365_GET_MB_WITH_DELEGATE, cbData = bytes.Length, lpData = buffer };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(sent));
            // false is passed because the freshly allocated block holds no earlier structure to
            // release.
            Marshal.StructureToPtr(sent, lParam, false);

            Message m = Message.Create(IntPtr.Zero, Constants.WM_COPYDATA, IntPtr.Zero, lParam);
            var received = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
            byte[] read = new byte[received.cbData];
            Marshal.Copy(received.lpData, read, 0, received.cbData);
            Assert.Equal(Constants.MSG_OFFICE365_GET_MB_WITH_DELEGATE, (int)received.dwData);
            Assert.Equal("alias01:FullAccess:邮箱", Encoding.UTF8.GetString(read));
            Marshal.FreeHGlobal(lParam);
            Marshal.FreeHGlobal(buffer);
        }

        [Fact]
        public void ConstantsMatchWin32AndApiNumbersAreDistinct()
        {
            Assert.Equal(0x4A, Constants.WM_COPYDATA);
            Assert.Equal(0x400, Constants.WM_USER);
            // GetRawConstantValue reads only const fields, so any MSG_ field that is not const
            // makes this throw.
            int[] api = typeof(Constants).GetFields()
                .Where(f => f.Name.StartsWith("MSG_")).Select(f => (int)f.GetRawConstantValue()).ToArray();
            Assert.Equal(11, api.Length);
            // Eleven distinct numbers must fit among the seventeen values from 2056 to 2072, so
            // gaps are allowed but repeats are not.
            Assert.All(api, n => Assert.InRange(n, 2056, 2072));
            Assert.Equal(api.Length, api.Distinct().Count());
        }
    }
}
