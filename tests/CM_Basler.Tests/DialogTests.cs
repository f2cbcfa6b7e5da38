/*
 * Tests the settings dialog by letting the real WinForms loop run. An Application.Idle handler
 * waits until Form_CameraPara is open, records three checkboxes, changes two of them, clicks OK
 * and closes the form. Because shown is set only inside that handler, the assertions depend on
 * OpenCameraPara returning after the form closes. They then check which ini values were saved.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CL_CCDBasicDataType;
using Xunit;

namespace CM_Basler.Tests
{
    public class DialogTests
    {
        [Fact]
        public void OpenCameraParaShowsTheSettingsAndOkSavesThem()
        {
            System.IO.File.WriteAllText(IniTests.IniFile, "[Basler_System]\nOpen0=0\nRX2=1\n");
            bool[] shown = null;
            EventHandler onIdle = null;
            onIdle = (sender, e) =>
            {
                Form form = Application.OpenForms.OfType<Form_CameraPara>().FirstOrDefault();
                if (form == null)
                {
                    return;
                }
                // The handler unhooks itself first, so later idle events do not act on the form
                // again.
                Application.Idle -= onIdle;
                CheckBox Box(string name) => (CheckBox)form.Controls.Find(name, true)[0];
                shown = new[] { Box("checkBox_Open0").Checked, Box("checkBox_RX2").Checked, Box("checkBox_Open1").Checked };
                Box("checkBox_Open1").Checked = true;
                Box("checkBox_RX2").Checked = false;
                ((Button)form.Controls.Find("btn_OK", true)[0]).PerformClick();
                form.Close();
            };
            Application.Idle += onIdle;
            Class_CameraBasic camera = new Class_Camera_Basler();
            camera.OpenCameraPara(0);

            // Open0=0 shows as off, RX2=1 as on, and the missing Open1 as off.
            Assert.Equal(new[] { false, true, false }, shown);
            XProfIniFile_CameraPara ini = XProfIniFile_CameraPara.Instance;
            Assert.Equal(0, ini.ReadInt("Basler_System", "Open0", 1));
            Assert.Equal(1, ini.ReadInt("Basler_System", "Open1", 0));
            Assert.Equal(0, ini.ReadInt("Basler_System", "RX2", 1));
        }
    }
}
