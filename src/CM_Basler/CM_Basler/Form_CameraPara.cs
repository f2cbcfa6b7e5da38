/*
 * Presents a dialog where the user switches each of six cameras, numbered 0 to 5, on or off and
 * sets X and Y mirroring, storing the choices as integers under the Basler_System section through
 * XProfIniFile_CameraPara.Instance. On load, eighteen keys (Open, RX and RY, each with suffix 0 to
 * 5) are read, and any nonzero value ticks the matching checkbox. The confirm button writes all
 * eighteen keys back as 1 for ticked and 0 for clear, whether or not they changed.
 * InitializeComponent must run before the load handler, because it creates the checkboxes and
 * wires the Load and Click events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CL_CCDBasicDataType;

namespace CM_Basler
{
    /// <summary>
    /// Holds one checkbox triple per camera. The trailing digit of each checkbox name is the camera
    /// number and matches the key suffix used in the settings file, so checkBox_RX3 is read from
    /// and written to RX3.
    /// </summary>
    public class Form_CameraPara : Form
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private IContainer components = null;
        private Button btn_OK;
        /// <summary>
        /// Camera 0's mirror and open toggles; the same Open/RX/RY pattern repeats for cameras 1 to
        /// 5 below.
        /// </summary>
        private CheckBox checkBox_RY0;
        private CheckBox checkBox_RX0;
        private CheckBox checkBox_Open0;
        /// <summary>
        /// groupBox1 to groupBox3 frame cameras 0 to 2 in the left column, and groupBox4 to
        /// groupBox6 frame cameras 3 to 5 in the right column.
        /// </summary>
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox checkBox_Open1;
        private CheckBox checkBox_RY1;
        private CheckBox checkBox_RX1;
        private GroupBox groupBox3;
        private CheckBox checkBox_Open2;
        private CheckBox checkBox_RY2;
        private CheckBox checkBox_RX2;
        private GroupBox groupBox4;
        private CheckBox checkBox_Open3;
        private CheckBox checkBox_RY3;
        private CheckBox checkBox_RX3;
        private GroupBox groupBox5;
        private CheckBox checkBox_Open4;
        private CheckBox checkBox_RY4;
        private CheckBox checkBox_RX4;
        private GroupBox groupBox6;
        private CheckBox checkBox_Open5;
        private CheckBox checkBox_RY5;
        private CheckBox checkBox_RX5;
        /// <summary>
        /// Red notice labels placed above the camera groups; they carry text only, and no handler
        /// reads them.
        /// </summary>
        private Label label1;
        private Label label2;

        /// <summary>
        /// Only builds the controls; no settings are read until the Load event fires, which
        /// refreshes the checkboxes from the file each time the form loads.
        /// </summary>
        public Form_CameraPara()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies the stored flags into the checkboxes. Each value is treated as a boolean: 0
        /// clears the box and any other integer ticks it, so a stored 2 or -1 shows as ticked and
        /// is later saved back as 1.
        /// </summary>
        private void Form_CameraPara_Load(object sender, EventArgs e)
        {
            XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "XXX", 0);

            // Camera 0 is the only one whose open flag passes 1 as the third argument instead of
            // 0. If that argument is the fallback for a missing key, camera 0 appears enabled on a
            // fresh file while cameras 1 to 5 appear disabled.
            int Open_0 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open0", 1);
            int RX_0 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX0", 0);
            int RY_0 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY0", 0);

            if (Open_0 == 0)
            {
                this.checkBox_Open0.Checked = false;
            }
            else
            {
                this.checkBox_Open0.Checked = true;
            }

            if (RX_0 == 0)
            {
                this.checkBox_RX0.Checked = false;
            }
            else
            {
                this.checkBox_RX0.Checked = true;
            }

            if (RY_0 == 0)
            {
                this.checkBox_RY0.Checked = false;
            }
            else
            {
                this.checkBox_RY0.Checked = true;
            }

            // Cameras 1 to 5 repeat the same read-and-tick sequence with their own key suffix. A
            // new camera would need its own block here and a matching block in btn_OK_Click.
            int Open_1 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open1", 0);
            int RX_1 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX1", 0);
            int RY_1 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY1", 0);

            if (Open_1 == 0)
            {
                this.checkBox_Open1.Checked = false;
            }
            else
            {
                this.checkBox_Open1.Checked = true;
            }

            if (RX_1 == 0)
            {
                this.checkBox_RX1.Checked = false;
            }
            else
            {
                this.checkBox_RX1.Checked = true;
            }

            if (RY_1 == 0)
            {
                this.checkBox_RY1.Checked = false;
            }
            else
            {
                this.checkBox_RY1.Checked = true;
            }

            int Open_2 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open2", 0);
            int RX_2 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX2", 0);
            int RY_2 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY2", 0);

            if (Open_2 == 0)
            {
                this.checkBox_Open2.Checked = false;
            }
            else
            {
                this.checkBox_Open2.Checked = true;
            }

            if (RX_2 == 0)
            {
                this.checkBox_RX2.Checked = false;
            }
            else
            {
                this.checkBox_RX2.Checked = true;
            }

            if (RY_2 == 0)
            {
                this.checkBox_RY2.Checked = false;
            }
            else
            {
                this.checkBox_RY2.Checked = true;
            }

            int Open_3 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open3", 0);
            int RX_3 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX3", 0);
            int RY_3 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY3", 0);

            if (Open_3 == 0)
            {
                this.checkBox_Open3.Checked = false;
            }
            else
            {
                this.checkBox_Open3.Checked = true;
            }

            if (RX_3 == 0)
            {
                this.checkBox_RX3.Checked = false;
            }
            else
            {
                this.checkBox_RX3.Checked = true;
            }

            if (RY_3 == 0)
            {
                this.checkBox_RY3.Checked = false;
            }
            else
            {
                this.checkBox_RY3.Checked = true;
            }

            int Open_4 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open4", 0);
            int RX_4 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX4", 0);
            int RY_4 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY4", 0);

            if (Open_4 == 0)
            {
                this.checkBox_Open4.Checked = false;
            }
            else
            {
                this.checkBox_Open4.Checked = true;
            }

            if (RX_4 == 0)
            {
                this.checkBox_RX4.Checked = false;
            }
            else
            {
                this.checkBox_RX4.Checked = true;
            }

            if (RY_4 == 0)
            {
                this.checkBox_RY4.Checked = false;
            }
            else
            {
                this.checkBox_RY4.Checked = true;
            }

            // Camera 5 is the last. There is no loop, so the count of six cameras is fixed by
            // these blocks and by the six group boxes.
            int Open_5 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open5", 0);
            int RX_5 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX5", 0);
            int RY_5 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY5", 0);

            if (Open_5 == 0)
            {
                this.checkBox_Open5.Checked = false;
            }
            else
            {
                this.checkBox_Open5.Checked = true;
            }

            if (RX_5 == 0)
            {
                this.checkBox_RX5.Checked = false;
            }
            else
            {
                this.checkBox_RX5.Checked = true;
            }

            if (RY_5 == 0)
            {
                this.checkBox_RY5.Checked = false;
            }
            else
            {
                this.checkBox_RY5.Checked = true;
            }
        }

        /// <summary>
        /// Saves the dialog by writing all eighteen keys, one Open, RX and RY per camera, each as
        /// exactly 1 or 0. Values are written even when unchanged, so after one click every key
        /// exists in the file with a normalized value. The keys use the same section and names that
        /// Form_CameraPara_Load reads, so reopening the form shows what was saved.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Example: a ticked Open0 with RX0 and RY0 cleared writes Open0=1, RX0=0 and RY0=0.
            if (this.checkBox_Open0.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open0", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open0", 0);
            }

            if (this.checkBox_RX0.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX0", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX0", 0);
            }

            if (this.checkBox_RY0.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY0", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY0", 0);
            }


            // Key names here must stay in step with the load handler; a mismatch would save to one
            // key and read another, making the box appear to reset on the next load.
            if (this.checkBox_Open1.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open1", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open1", 0);
            }

            if (this.checkBox_RX1.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX1", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX1", 0);
            }

            if (this.checkBox_RY1.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY1", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY1", 0);
            }

            if (this.checkBox_Open2.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open2", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open2", 0);
            }

            if (this.checkBox_RX2.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX2", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX2", 0);
            }

            if (this.checkBox_RY2.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY2", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY2", 0);
            }

            if (this.checkBox_Open3.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open3", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open3", 0);
            }

            if (this.checkBox_RX3.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX3", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX3", 0);
            }

            if (this.checkBox_RY3.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY3", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY3", 0);
            }

            if (this.checkBox_Open4.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open4", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open4", 0);
            }

            if (this.checkBox_RX4.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX4", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX4", 0);
            }

            if (this.checkBox_RY4.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY4", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY4", 0);
            }

            if (this.checkBox_Open5.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open5", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "Open5", 0);
            }

            if (this.checkBox_RX5.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX5", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RX5", 0);
            }

            if (this.checkBox_RY5.Checked == true)
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY5", 1);
            }
            else
            {
                XProfIniFile_CameraPara.Instance.WriteInt("Basler_System", "RY5", 0);
            }
        }

        private void checkBox_Open0_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_RX0_CheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Standard designer disposal: releases the component container only on an explicit dispose
        /// and always passes on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
        /// <summary>
        /// Creates every control, sets positions and captions, nests each camera's three checkboxes
        /// inside its group box, and hooks btn_OK_Click and Form_CameraPara_Load. Layout is
        /// suspended on each group box and on the form while children are added, then resumed, so
        /// positions are computed once instead of after every Add. Within each group, Open sits at
        /// x 6 and X mirroring at 84; Y mirroring sits at 148 for cameras 0 to 2 and at 144 for
        /// cameras 3 to 5.
        /// </summary>
        private void InitializeComponent()
        {
            btn_OK = new Button();
            checkBox_RY0 = new CheckBox();
            checkBox_RX0 = new CheckBox();
            checkBox_Open0 = new CheckBox();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            checkBox_Open1 = new CheckBox();
            checkBox_RY1 = new CheckBox();
            checkBox_RX1 = new CheckBox();
            groupBox3 = new GroupBox();
            checkBox_Open2 = new CheckBox();
            checkBox_RY2 = new CheckBox();
            checkBox_RX2 = new CheckBox();
            groupBox4 = new GroupBox();
            checkBox_Open3 = new CheckBox();
            checkBox_RY3 = new CheckBox();
            checkBox_RX3 = new CheckBox();
            groupBox5 = new GroupBox();
            checkBox_Open4 = new CheckBox();
            checkBox_RY4 = new CheckBox();
            checkBox_RX4 = new CheckBox();
            groupBox6 = new GroupBox();
            checkBox_Open5 = new CheckBox();
            checkBox_RY5 = new CheckBox();
            checkBox_RX5 = new CheckBox();
            label1 = new Label();
            label2 = new Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            SuspendLayout();
            // 
            // btn_OK
            // 
            btn_OK.Location = new Point(389, 386);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(75, 23);
            btn_OK.TabIndex = 9;
            btn_OK.Text = "确认";
            btn_OK.UseVisualStyleBackColor = true;
            btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // checkBox_RY0
            // 
            checkBox_RY0.AutoSize = true;
            checkBox_RY0.Location = new Point(148, 20);
            checkBox_RY0.Name = "checkBox_RY0";
            checkBox_RY0.Size = new Size(54, 16);
            checkBox_RY0.TabIndex = 8;
            checkBox_RY0.Text = "Y镜像";
            checkBox_RY0.UseVisualStyleBackColor = true;
            // 
            // checkBox_RX0
            // 
            checkBox_RX0.AutoSize = true;
            checkBox_RX0.Location = new Point(84, 20);
            checkBox_RX0.Name = "checkBox_RX0";
            checkBox_RX0.Size = new Size(54, 16);
            checkBox_RX0.TabIndex = 7;
            checkBox_RX0.Text = "X镜像";
            checkBox_RX0.UseVisualStyleBackColor = true;
            checkBox_RX0.CheckedChanged += new EventHandler(this.checkBox_RX0_CheckedChanged);
            // 
            // checkBox_Open0
            // 
            checkBox_Open0.AutoSize = true;
            checkBox_Open0.Location = new Point(6, 20);
            checkBox_Open0.Name = "checkBox_Open0";
            checkBox_Open0.Size = new Size(72, 16);
            checkBox_Open0.TabIndex = 6;
            checkBox_Open0.Text = "是否打开";
            checkBox_Open0.UseVisualStyleBackColor = true;
            checkBox_Open0.CheckedChanged += new EventHandler(this.checkBox_Open0_CheckedChanged);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(checkBox_Open0);
            groupBox1.Controls.Add(checkBox_RY0);
            groupBox1.Controls.Add(checkBox_RX0);
            groupBox1.Location = new Point(27, 94);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(208, 51);
            groupBox1.TabIndex = 10;
            groupBox1.TabStop = false;
            groupBox1.Text = "0号相机";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(checkBox_Open1);
            groupBox2.Controls.Add(checkBox_RY1);
            groupBox2.Controls.Add(checkBox_RX1);
            groupBox2.Location = new Point(27, 205);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(208, 51);
            groupBox2.TabIndex = 11;
            groupBox2.TabStop = false;
            groupBox2.Text = "1号相机";
            // 
            // checkBox_Open1
            // 
            checkBox_Open1.AutoSize = true;
            checkBox_Open1.Location = new Point(6, 20);
            checkBox_Open1.Name = "checkBox_Open1";
            checkBox_Open1.Size = new Size(72, 16);
            checkBox_Open1.TabIndex = 6;
            checkBox_Open1.Text = "是否打开";
            checkBox_Open1.UseVisualStyleBackColor = true;
            // 
            // checkBox_RY1
            // 
            checkBox_RY1.AutoSize = true;
            checkBox_RY1.Location = new Point(148, 20);
            checkBox_RY1.Name = "checkBox_RY1";
            checkBox_RY1.Size = new Size(54, 16);
            checkBox_RY1.TabIndex = 8;
            checkBox_RY1.Text = "Y镜像";
            checkBox_RY1.UseVisualStyleBackColor = true;
            // 
            // checkBox_RX1
            // 
            checkBox_RX1.AutoSize = true;
            checkBox_RX1.Location = new Point(84, 20);
            checkBox_RX1.Name = "checkBox_RX1";
            checkBox_RX1.Size = new Size(54, 16);
            checkBox_RX1.TabIndex = 7;
            checkBox_RX1.Text = "X镜像";
            checkBox_RX1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(checkBox_Open2);
            groupBox3.Controls.Add(checkBox_RY2);
            groupBox3.Controls.Add(checkBox_RX2);
            groupBox3.Location = new Point(27, 316);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(208, 51);
            groupBox3.TabIndex = 12;
            groupBox3.TabStop = false;
            groupBox3.Text = "2号相机";
            // 
            // checkBox_Open2
            // 
            checkBox_Open2.AutoSize = true;
            checkBox_Open2.Location = new Point(6, 20);
            checkBox_Open2.Name = "checkBox_Open2";
            checkBox_Open2.Size = new Size(72, 16);
            checkBox_Open2.TabIndex = 6;
            checkBox_Open2.Text = "是否打开";
            checkBox_Open2.UseVisualStyleBackColor = true;
            // 
            // checkBox_RY2
            // 
            checkBox_RY2.AutoSize = true;
            checkBox_RY2.Location = new Point(148, 20);
            checkBox_RY2.Name = "checkBox_RY2";
            checkBox_RY2.Size = new Size(54, 16);
            checkBox_RY2.TabIndex = 8;
            checkBox_RY2.Text = "Y镜像";
            checkBox_RY2.UseVisualStyleBackColor = true;
            // 
            // checkBox_RX2
            // 
            checkBox_RX2.AutoSize = true;
            checkBox_RX2.Location = new Point(84, 20);
            checkBox_RX2.Name = "checkBox_RX2";
            checkBox_RX2.Size = new Size(54, 16);
            checkBox_RX2.TabIndex = 7;
            checkBox_RX2.Text = "X镜像";
            checkBox_RX2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(checkBox_Open3);
            groupBox4.Controls.Add(checkBox_RY3);
            groupBox4.Controls.Add(checkBox_RX3);
            groupBox4.Location = new Point(256, 94);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(208, 51);
            groupBox4.TabIndex = 13;
            groupBox4.TabStop = false;
            groupBox4.Text = "3号相机";
            // 
            // checkBox_Open3
            // 
            checkBox_Open3.AutoSize = true;
            checkBox_Open3.Location = new Point(6, 20);
            checkBox_Open3.Name = "checkBox_Open3";
            checkBox_Open3.Size = new Size(72, 16);
            checkBox_Open3.TabIndex = 6;
            checkBox_Open3.Text = "是否打开";
            checkBox_Open3.UseVisualStyleBackColor = true;
            // 
            // checkBox_RY3
            // 
            checkBox_RY3.AutoSize = true;
            checkBox_RY3.Location = new Point(144, 20);
            checkBox_RY3.Name = "checkBox_RY3";
            checkBox_RY3.Size = new Size(54, 16);
            checkBox_RY3.TabIndex = 8;
            checkBox_RY3.Text = "Y镜像";
            checkBox_RY3.UseVisualStyleBackColor = true;
            // 
            // checkBox_RX3
            // 
            checkBox_RX3.AutoSize = true;
            checkBox_RX3.Location = new Point(84, 20);
            checkBox_RX3.Name = "checkBox_RX3";
            checkBox_RX3.Size = new Size(54, 16);
            checkBox_RX3.TabIndex = 7;
            checkBox_RX3.Text = "X镜像";
            checkBox_RX3.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(checkBox_Open4);
            groupBox5.Controls.Add(checkBox_RY4);
            groupBox5.Controls.Add(checkBox_RX4);
            groupBox5.Location = new Point(256, 205);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(208, 51);
            groupBox5.TabIndex = 14;
            groupBox5.TabStop = false;
            groupBox5.Text = "4号相机";
            // 
            // checkBox_Open4
            // 
            checkBox_Open4.AutoSize = true;
            checkBox_Open4.Location = new Point(6, 20);
            checkBox_Open4.Name = "checkBox_Open4";
            checkBox_Open4.Size = new Size(72, 16);
            checkBox_Open4.TabIndex = 6;
            checkBox_Open4.Text = "是否打开";
            checkBox_Open4.UseVisualStyleBackColor = true;
            // 
            // checkBox_RY4
            // 
            checkBox_RY4.AutoSize = true;
            checkBox_RY4.Location = new Point(144, 20);
            checkBox_RY4.Name = "checkBox_RY4";
            checkBox_RY4.Size = new Size(54, 16);
            checkBox_RY4.TabIndex = 8;
            checkBox_RY4.Text = "Y镜像";
            checkBox_RY4.UseVisualStyleBackColor = true;
            // 
            // checkBox_RX4
            // 
            checkBox_RX4.AutoSize = true;
            checkBox_RX4.Location = new Point(84, 20);
            checkBox_RX4.Name = "checkBox_RX4";
            checkBox_RX4.Size = new Size(54, 16);
            checkBox_RX4.TabIndex = 7;
            checkBox_RX4.Text = "X镜像";
            checkBox_RX4.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(checkBox_Open5);
            groupBox6.Controls.Add(checkBox_RY5);
            groupBox6.Controls.Add(checkBox_RX5);
            groupBox6.Location = new Point(256, 316);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(208, 51);
            groupBox6.TabIndex = 15;
            groupBox6.TabStop = false;
            groupBox6.Text = "5号相机";
            // 
            // checkBox_Open5
            // 
            checkBox_Open5.AutoSize = true;
            checkBox_Open5.Location = new Point(6, 20);
            checkBox_Open5.Name = "checkBox_Open5";
            checkBox_Open5.Size = new Size(72, 16);
            checkBox_Open5.TabIndex = 6;
            checkBox_Open5.Text = "是否打开";
            checkBox_Open5.UseVisualStyleBackColor = true;
            // 
            // checkBox_RY5
            // 
            checkBox_RY5.AutoSize = true;
            checkBox_RY5.Location = new Point(144, 20);
            checkBox_RY5.Name = "checkBox_RY5";
            checkBox_RY5.Size = new Size(54, 16);
            checkBox_RY5.TabIndex = 8;
            checkBox_RY5.Text = "Y镜像";
            checkBox_RY5.UseVisualStyleBackColor = true;
            // 
            // checkBox_RX5
            // 
            checkBox_RX5.AutoSize = true;
            checkBox_RX5.Location = new Point(84, 20);
            checkBox_RX5.Name = "checkBox_RX5";
            checkBox_RX5.Size = new Size(54, 16);
            checkBox_RX5.TabIndex = 7;
            checkBox_RX5.Text = "X镜像";
            checkBox_RX5.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = Color.Red;
            label1.Location = new Point(25, 18);
            label1.Name = "label1";
            label1.Size = new Size(293, 12);
            label1.TabIndex = 16;
            label1.Text = "注意:    Basler相机Y镜像需相机支持;  所有参数重启生效 ";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = SystemColors.Control;
            label2.ForeColor = Color.Red;
            label2.Location = new Point(78, 55);
            label2.Name = "label2";
            label2.Size = new Size(305, 12);
            label2.TabIndex = 17;
            label2.Text = "多相机时,IP网段设置成:ABC:XXX:ABC:ABC;即第二段不同";
            // 
            // Form_CameraPara
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(481, 421);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(btn_OK);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_CameraPara";
            StartPosition = FormStartPosition.CenterParent;
            Text = "basler相机参数设置";
            Load += new EventHandler(this.Form_CameraPara_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
