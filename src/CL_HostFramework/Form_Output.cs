/*
 * Two text panels that the program appends lines to. Form_Output is a lazily created single window
 * that moves calls onto its UI thread once its handle exists. UC_DebugInfoShow is created eagerly
 * and appends on the calling thread.
 */
using System;
using System.Windows.Forms;

namespace FormTextShow
{
    /// <summary>The program's output window.</summary>
    public class Form_Output : Form
    {
        private static Form_Output m_Instance;
        private readonly TextBox m_TextBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public Form_Output()
        {
            Text = "Output";
            Controls.Add(m_TextBox);
        }

        public static Form_Output Instance
        {
            // Created on whichever thread first reads this property, with no lock.
            get { return m_Instance ?? (m_Instance = new Form_Output()); }
        }

        public void ShowTexts(string text)
        {
            // Before the handle exists there is no thread to marshal to, so the text is appended
            // directly. Afterwards, calls from other threads rerun on the UI thread through
            // Invoke, which waits until the append is done.
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action<string>(ShowTexts), text);
                return;
            }
            m_TextBox.AppendText(text + Environment.NewLine);
        }
    }
}

namespace WCLCCDMotion
{
    /// <summary>The program's debug panel.</summary>
    public class UC_DebugInfoShow : UserControl
    {
        public static readonly UC_DebugInfoShow Instance = new UC_DebugInfoShow();
        private readonly TextBox m_TextBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

        public UC_DebugInfoShow()
        {
            Controls.Add(m_TextBox);
        }

        public void ShowTexts(string text)
        {
            // No marshalling here; the append runs on whatever thread calls.
            m_TextBox.AppendText(text + Environment.NewLine);
        }
    }
}
