/*
 * Settings dialog that shows a CConfigForPropGrid, built with its default instance, in a property
 * grid. On load it fills the object from the global settings and then binds it. OK saves it back
 * before closing; Cancel closes without saving, so edits are lost.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Windows.Forms.PropertyGridInternal;
using Microsoft.Win32;

namespace ClrSetting
{
    public partial class FormSetting: Form
    {
        // 私有成员变量
        private CConfigForPropGrid m_Config;

        public FormSetting()
        {
            InitializeComponent();
            m_Config = new CConfigForPropGrid(true);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_Config.SaveToGlobal();
            this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormSetting_Load(object sender, EventArgs e)
        {
            m_Config.LoadFromGlobal();
            // Bound only after loading, so the grid shows the loaded values and compares them with
            // the defaults.
            this.propertyGrid.SelectedObject = m_Config;
        }

        private void linkLabelAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProcessStartInfo ProcessInfo = new ProcessStartInfo();
            ProcessInfo.Verb = @"open";
            ProcessInfo.FileName = @"http://studio.example/";
            ProcessInfo.UseShellExecute = true;
            // UseShellExecute lets the shell open the address with the system's default handler.
            Process.Start(ProcessInfo);
        }
    }
}
