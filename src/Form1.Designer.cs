namespace BeamProfileCopy
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox group_single;
        private System.Windows.Forms.Button btn_browseSingle;
        private System.Windows.Forms.TextBox txt_singlePath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox group_multi;
        private System.Windows.Forms.Button btn_browseMulti;
        private System.Windows.Forms.TextBox txt_multiPath;
        private System.Windows.Forms.CheckBox check_base;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox check_gfx;
        private System.Windows.Forms.CheckBox check_ui;
        private System.Windows.Forms.CheckBox check_veh;
        private System.Windows.Forms.Button btn_magic;
        private System.Windows.Forms.CheckBox check_inputs;
        private System.Windows.Forms.CheckBox check_all;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label1 = new System.Windows.Forms.Label();
            this.group_single = new System.Windows.Forms.GroupBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.txt_singlePath = new System.Windows.Forms.TextBox();
            this.btn_browseSingle = new System.Windows.Forms.Button();
            this.group_multi = new System.Windows.Forms.GroupBox();
            this.btn_browseMulti = new System.Windows.Forms.Button();
            this.txt_multiPath = new System.Windows.Forms.TextBox();
            this.check_base = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.check_gfx = new System.Windows.Forms.CheckBox();
            this.check_ui = new System.Windows.Forms.CheckBox();
            this.check_veh = new System.Windows.Forms.CheckBox();
            this.btn_magic = new System.Windows.Forms.Button();
            this.check_inputs = new System.Windows.Forms.CheckBox();
            this.check_all = new System.Windows.Forms.CheckBox();
            this.group_single.SuspendLayout();
            this.group_multi.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(605, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "How to use this thing? and click da button\r\nIf the Single/Multiplayer fields are " +
    "red you will need to manually select those folders yourself.";
            // 
            // group_single
            // 
            this.group_single.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.group_single.Controls.Add(this.btn_browseSingle);
            this.group_single.Controls.Add(this.txt_singlePath);
            this.group_single.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.group_single.Location = new System.Drawing.Point(12, 48);
            this.group_single.Name = "group_single";
            this.group_single.Size = new System.Drawing.Size(693, 108);
            this.group_single.TabIndex = 1;
            this.group_single.TabStop = false;
            this.group_single.Text = "Singleplayer";
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // txt_singlePath
            // 
            this.txt_singlePath.Location = new System.Drawing.Point(6, 19);
            this.txt_singlePath.Name = "txt_singlePath";
            this.txt_singlePath.Size = new System.Drawing.Size(555, 20);
            this.txt_singlePath.TabIndex = 0;
            // 
            // btn_browseSingle
            // 
            this.btn_browseSingle.Location = new System.Drawing.Point(6, 45);
            this.btn_browseSingle.Name = "btn_browseSingle";
            this.btn_browseSingle.Size = new System.Drawing.Size(75, 23);
            this.btn_browseSingle.TabIndex = 1;
            this.btn_browseSingle.Text = "Browse";
            this.btn_browseSingle.UseVisualStyleBackColor = true;
            this.btn_browseSingle.Click += new System.EventHandler(this.btn_browseSingle_Click);
            // 
            // group_multi
            // 
            this.group_multi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.group_multi.Controls.Add(this.btn_browseMulti);
            this.group_multi.Controls.Add(this.txt_multiPath);
            this.group_multi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.group_multi.Location = new System.Drawing.Point(12, 162);
            this.group_multi.Name = "group_multi";
            this.group_multi.Size = new System.Drawing.Size(693, 108);
            this.group_multi.TabIndex = 2;
            this.group_multi.TabStop = false;
            this.group_multi.Text = "Multiplayer";
            // 
            // btn_browseMulti
            // 
            this.btn_browseMulti.Location = new System.Drawing.Point(6, 45);
            this.btn_browseMulti.Name = "btn_browseMulti";
            this.btn_browseMulti.Size = new System.Drawing.Size(75, 23);
            this.btn_browseMulti.TabIndex = 1;
            this.btn_browseMulti.Text = "Browse";
            this.btn_browseMulti.UseVisualStyleBackColor = true;
            this.btn_browseMulti.Click += new System.EventHandler(this.btn_browseMulti_Click);
            // 
            // txt_multiPath
            // 
            this.txt_multiPath.Location = new System.Drawing.Point(6, 19);
            this.txt_multiPath.Name = "txt_multiPath";
            this.txt_multiPath.Size = new System.Drawing.Size(555, 20);
            this.txt_multiPath.TabIndex = 0;
            // 
            // check_base
            // 
            this.check_base.AutoSize = true;
            this.check_base.Location = new System.Drawing.Point(6, 19);
            this.check_base.Name = "check_base";
            this.check_base.Size = new System.Drawing.Size(93, 17);
            this.check_base.TabIndex = 3;
            this.check_base.Text = "Game settings";
            this.check_base.UseVisualStyleBackColor = true;
            this.check_base.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_magic);
            this.groupBox3.Controls.Add(this.check_ui);
            this.groupBox3.Controls.Add(this.check_inputs);
            this.groupBox3.Controls.Add(this.check_gfx);
            this.groupBox3.Controls.Add(this.check_veh);
            this.groupBox3.Controls.Add(this.check_all);
            this.groupBox3.Controls.Add(this.check_base);
            this.groupBox3.Location = new System.Drawing.Point(12, 276);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(693, 69);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "What content do you want to copy over?";
            // 
            // check_gfx
            // 
            this.check_gfx.AutoSize = true;
            this.check_gfx.Location = new System.Drawing.Point(105, 19);
            this.check_gfx.Name = "check_gfx";
            this.check_gfx.Size = new System.Drawing.Size(109, 17);
            this.check_gfx.TabIndex = 3;
            this.check_gfx.Text = "Graphics Settings";
            this.check_gfx.UseVisualStyleBackColor = true;
            this.check_gfx.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // check_ui
            // 
            this.check_ui.AutoSize = true;
            this.check_ui.Location = new System.Drawing.Point(105, 42);
            this.check_ui.Name = "check_ui";
            this.check_ui.Size = new System.Drawing.Size(358, 17);
            this.check_ui.TabIndex = 3;
            this.check_ui.Text = "UI Layout (Warning: You will have to add the multiplayer UI separately)";
            this.check_ui.UseVisualStyleBackColor = true;
            this.check_ui.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // check_veh
            // 
            this.check_veh.AutoSize = true;
            this.check_veh.Location = new System.Drawing.Point(6, 42);
            this.check_veh.Name = "check_veh";
            this.check_veh.Size = new System.Drawing.Size(99, 17);
            this.check_veh.TabIndex = 3;
            this.check_veh.Text = "Vehicle Configs";
            this.check_veh.UseVisualStyleBackColor = true;
            this.check_veh.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // btn_magic
            // 
            this.btn_magic.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_magic.Location = new System.Drawing.Point(612, 7);
            this.btn_magic.Name = "btn_magic";
            this.btn_magic.Size = new System.Drawing.Size(81, 62);
            this.btn_magic.TabIndex = 1;
            this.btn_magic.Text = "MAGIC";
            this.btn_magic.UseVisualStyleBackColor = true;
            this.btn_magic.Click += new System.EventHandler(this.btn_magic_Click);
            // 
            // check_inputs
            // 
            this.check_inputs.AutoSize = true;
            this.check_inputs.Location = new System.Drawing.Point(220, 19);
            this.check_inputs.Name = "check_inputs";
            this.check_inputs.Size = new System.Drawing.Size(64, 17);
            this.check_inputs.TabIndex = 3;
            this.check_inputs.Text = "Controls";
            this.check_inputs.UseVisualStyleBackColor = true;
            this.check_inputs.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
            // 
            // check_all
            // 
            this.check_all.AutoSize = true;
            this.check_all.Location = new System.Drawing.Point(560, 7);
            this.check_all.Name = "check_all";
            this.check_all.Size = new System.Drawing.Size(45, 17);
            this.check_all.TabIndex = 3;
            this.check_all.Text = "ALL";
            this.check_all.UseVisualStyleBackColor = true;
            this.check_all.Click += new System.EventHandler(this.check_all_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 357);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.group_multi);
            this.Controls.Add(this.group_single);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(733, 396);
            this.MinimumSize = new System.Drawing.Size(733, 396);
            this.Name = "Form1";
            this.Text = "BeamMP Profile Copier";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.group_single.ResumeLayout(false);
            this.group_single.PerformLayout();
            this.group_multi.ResumeLayout(false);
            this.group_multi.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
