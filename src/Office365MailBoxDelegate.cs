using System;
using System.Diagnostics;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Windows.Forms;


namespace Office365MB
{
    /// <summary>
    /// Field order and types mirror the Win32 COPYDATASTRUCT that travels in the lParam of
    /// WM_COPYDATA, so they must not be reordered or retyped; cbData is the byte count of the
    /// buffer at lpData.
    /// </summary>
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// User defined data
        /// </summary>
        public IntPtr dwData;
        /// <summary>
        /// Size of Lparam Buffer
        /// </summary>
        public int cbData;
        /// <summary>
        /// Pointer to Data Buffer as dwData
        /// </summary>
        public IntPtr lpData;
    }

    /// <summary>
    /// Theme record exchanged with the main application; SetValue gives a known empty state because
    /// a struct's strings start out null.
    /// </summary>
    public struct ST_GW_GUI_THEME
    {
        public int m_iTheme;
        public string strData1;
        public string strData2;
        public string strData3;

        /// <summary>
        /// Resets every field to zero or empty string so later reads never meet a null string.
        /// </summary>
        public void SetValue()
        {
            m_iTheme = 0;
            strData1 = "";
            strData2 = "";
            strData3 = "";
        }
    }

    /// <summary>
    /// Message codes shared with the main application; both sides must use the same numbers, so a
    /// value changed here must also change there.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// WM_USER
        /// </summary>
        public const int WM_USER = 0x400;
        /// <summary>
        /// WM_COPYDATA
        /// </summary>
        public const int WM_COPYDATA = 0x4A;

        /// <summary>
        /// API Nubmer 2056（API 2056：开始测速）
        /// </summary>
        public const int MSG_TEST = 2056;

        /// <summary>
        /// API Nubmer 2057（API 2057：获取邮箱数据）
        /// </summary>
        public const int MSG_GET_MB = 2057;

        /// <summary>
        /// API Nubmer 2064（API 2064：打开Add Mail Box Delegate Right）
        /// </summary>
        public const int MSG_GET_ADD_MB_DELEGATE_RIGHT = 2064;
        /// <summary>
        /// API Nubmer 2065（API 2065：打开Remove Mail Box Delegate Right）
        /// </summary>
        public const int MSG_GET_REMOVE_MB_DELEGATE_RIGHT = 2065;

        /// <summary>
        /// API Nubmer 2066（API 2066：主应用程序给连接器发送消息，让连接器关闭指示器）
        /// </summary>
        public const int MSG_CLOSE_POINTER = 2066;

        /// <summary>
        /// API Nubmer 2067（API 2067：主应用程序给连接器发送消息，让连接器关闭）
        /// </summary>
        public const int MSG_CLOSE_APP = 2067;

        /// <summary>
        /// API Nubmer 2068（API 2068：开启Run space）
        /// </summary>
        public const int MSG_OPEN_RUN_SPACE = 2068;
        /// <summary>
        /// API Nubmer 2069（API 2069：关闭Run Process）
        /// </summary>
        public const int MSG_STOP_PROCESS = 2069;

        /// <summary>
        /// API Nubmer 2070（API 2070：执行Run Process）
        /// </summary>
        public const int MSG_OFFICE365_RUN_PROCESS = 2070;

        /// <summary>
        /// 发送数量设置小于4096
        /// </summary>
        public const int MAX_SEND_DATA_LENTH = 1024;

        /// <summary>
        /// API Nubmer 2071（API 2071：OFFICE 365 获取邮箱数据（Alias:Rule））
        /// </summary>
        public const int MSG_OFFICE365_GET_MB_WITH_DELEGATE = 2071;

        /// <summary>
        /// API Nubmer 2072（API 2072：OFFICE 365 获取邮箱数据增加权限信息（Alias:Rule:Right））
        /// </summary>
        public const int MSG_OFFICE365_GET_MB_DELEGATE_PERMISSION = 2072;
    }
}
