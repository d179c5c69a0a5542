// Stand-in for the maker's framework library SysFramework.Tools, which can't be had: alerts through
// MessageBox and process ending, the members that the program calls.
using System.Diagnostics;
using System.Windows.Forms;

namespace SysFramework.Tools
{
    /// <summary>
    /// The buttons of an alert.
    /// </summary>
    public enum Choice { Ok = (int)MessageBoxButtons.OK, YesNo = (int)MessageBoxButtons.YesNo }

    /// <summary>
    /// The icon of an alert.
    /// </summary>
    public enum IconType { ERROR = (int)MessageBoxIcon.Error, QUESTION = (int)MessageBoxIcon.Question }

    /// <summary>
    /// Alerts and process ending.
    /// </summary>
    public static class SysUtil
    {
        public static DialogResult ShowAlert(string p_Title, string p_Message)
        {
            return MessageBox.Show(p_Message, p_Title);
        }

        public static DialogResult ShowAlert(string p_Title, string p_Message, Choice p_Choice, IconType p_Icon)
        {
            return MessageBox.Show(p_Message, p_Title, (MessageBoxButtons)p_Choice, (MessageBoxIcon)p_Icon);
        }

        public static void FindAndKillProcess(string p_ProcessName)
        {
            foreach (Process process in Process.GetProcessesByName(p_ProcessName))
            {
                process.Kill();
            }
        }
    }
}
