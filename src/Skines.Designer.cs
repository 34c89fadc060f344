namespace GlassCalc
{
    partial class Skines
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Skines));
            this.skin_1 = new System.Windows.Forms.Button();
            this.skin_2 = new System.Windows.Forms.Button();
            this.skin_3 = new System.Windows.Forms.Button();
            this.skin_6 = new System.Windows.Forms.Button();
            this.skin_5 = new System.Windows.Forms.Button();
            this.skin_4 = new System.Windows.Forms.Button();
            this.Empty = new System.Windows.Forms.Button();
            this.Ok = new Glass_Button.GlassButton();
            this.Clear = new Glass_Button.GlassButton();
            this.Cns = new Glass_Button.GlassButton();
            this.broken2 = new System.Windows.Forms.Button();
            this.broken1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // skin_1
            // 
            this.skin_1.BackgroundImage = global::GlassCalc.Properties.Resources.glass_01;
            this.skin_1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skin_1.Location = new System.Drawing.Point(-2, -2);
            this.skin_1.Margin = new System.Windows.Forms.Padding(0);
            this.skin_1.Name = "skin_1";
            this.skin_1.Size = new System.Drawing.Size(113, 69);
            this.skin_1.TabIndex = 24;
            this.skin_1.UseVisualStyleBackColor = true;
            this.skin_1.Click += new System.EventHandler(this.skin_1_Click);
            // 
            // skin_2
            // 
            this.skin_2.BackgroundImage = global::GlassCalc.Properties.Resources.glass_04;
            this.skin_2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skin_2.Location = new System.Drawing.Point(106, -2);
            this.skin_2.Name = "skin_2";
            this.skin_2.Size = new System.Drawing.Size(113, 69);
            this.skin_2.TabIndex = 25;
            this.skin_2.UseVisualStyleBackColor = true;
            this.skin_2.Click += new System.EventHandler(this.skin_2_Click);
            // 
            // skin_3
            // 
            this.skin_3.BackgroundImage = global::GlassCalc.Properties.Resources.glass_05;
            this.skin_3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skin_3.Location = new System.Drawing.Point(-2, 63);
            this.skin_3.Name = "skin_3";
            this.skin_3.Size = new System.Drawing.Size(113, 69);
            this.skin_3.TabIndex = 26;
            this.skin_3.UseVisualStyleBackColor = true;
            this.skin_3.Click += new System.EventHandler(this.skin_3_Click);
            // 
            // skin_6
            // 
            this.skin_6.BackgroundImage = global::GlassCalc.Properties.Resources.glass_07;
            this.skin_6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skin_6.Location = new System.Drawing.Point(107, 126);
            this.skin_6.Name = "skin_6";
            this.skin_6.Size = new System.Drawing.Size(113, 69);
            this.skin_6.TabIndex = 29;
            this.skin_6.UseVisualStyleBackColor = true;
            this.skin_6.Click += new System.EventHandler(this.skin_6_Click);
            // 
            // skin_5
            // 
            this.skin_5.BackgroundImage = global::GlassCalc.Properties.Resources.glass_06;
            this.skin_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skin_5.Location = new System.Drawing.Point(-2, 126);
            this.skin_5.Name = "skin_5";
            this.skin_5.Size = new System.Drawing.Size(113, 69);
            this.skin_5.TabIndex = 28;
            this.skin_5.UseVisualStyleBackColor = true;
            this.skin_5.Click += new System.EventHandler(this.skin_5_Click);
            // 
            // skin_4
            // 
            this.skin_4.BackgroundImage = global::GlassCalc.Properties.Resources.glass_03;
            this.skin_4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.skin_4.Location = new System.Drawing.Point(107, 64);
            this.skin_4.Name = "skin_4";
            this.skin_4.Size = new System.Drawing.Size(113, 69);
            this.skin_4.TabIndex = 27;
            this.skin_4.UseVisualStyleBackColor = true;
            this.skin_4.Click += new System.EventHandler(this.skin_4_Click);
            // 
            // Empty
            // 
            this.Empty.Location = new System.Drawing.Point(2, 201);
            this.Empty.Name = "Empty";
            this.Empty.Size = new System.Drawing.Size(25, 23);
            this.Empty.TabIndex = 30;
            this.Empty.UseVisualStyleBackColor = true;
            this.Empty.Visible = false;
            // 
            // Ok
            // 
            this.Ok.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 255);
            this.Ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ok.BackgroundImage")));
            this.Ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Ok.Location = new System.Drawing.Point(136, 239);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(100, 50);
            this.Ok.TabIndex = 23;
            // 
            // Clear
            // 
            this.Clear.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 255);
            this.Clear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Clear.BackgroundImage")));
            this.Clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Clear.Location = new System.Drawing.Point(67, 198);
            this.Clear.Name = "Clear";
            this.Clear.Size = new System.Drawing.Size(100, 50);
            this.Clear.TabIndex = 31;
            // 
            // Cns
            // 
            this.Cns.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 255);
            this.Cns.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Cns.BackgroundImage")));
            this.Cns.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Cns.Location = new System.Drawing.Point(1, 240);
            this.Cns.Name = "Cns";
            this.Cns.Size = new System.Drawing.Size(100, 50);
            this.Cns.TabIndex = 22;
            // 
            // broken2
            // 
            this.broken2.BackgroundImage = global::GlassCalc.Properties.Resources.broken_02;
            this.broken2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.broken2.Location = new System.Drawing.Point(54, 104);
            this.broken2.Name = "broken2";
            this.broken2.Size = new System.Drawing.Size(113, 69);
            this.broken2.TabIndex = 32;
            this.broken2.UseVisualStyleBackColor = true;
            this.broken2.Visible = false;
            // 
            // broken1
            // 
            this.broken1.BackgroundImage = global::GlassCalc.Properties.Resources.broken_03;
            this.broken1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.broken1.Location = new System.Drawing.Point(54, 29);
            this.broken1.Name = "broken1";
            this.broken1.Size = new System.Drawing.Size(113, 69);
            this.broken1.TabIndex = 33;
            this.broken1.UseVisualStyleBackColor = true;
            this.broken1.Visible = false;
            // 
            // Skines
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImage = global::GlassCalc.Properties.Resources.glass_03;
            this.ClientSize = new System.Drawing.Size(218, 310);
            this.ControlBox = false;
            this.Controls.Add(this.broken1);
            this.Controls.Add(this.broken2);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.Clear);
            this.Controls.Add(this.Cns);
            this.Controls.Add(this.Empty);
            this.Controls.Add(this.skin_6);
            this.Controls.Add(this.skin_5);
            this.Controls.Add(this.skin_4);
            this.Controls.Add(this.skin_3);
            this.Controls.Add(this.skin_2);
            this.Controls.Add(this.skin_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Skines";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Skines";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        private Glass_Button.GlassButton Cns;
        private Glass_Button.GlassButton Ok;
        private System.Windows.Forms.Button skin_1;
        private System.Windows.Forms.Button skin_2;
        private System.Windows.Forms.Button skin_3;
        private System.Windows.Forms.Button skin_6;
        private System.Windows.Forms.Button skin_5;
        private System.Windows.Forms.Button skin_4;
        private System.Windows.Forms.Button Empty;
        private Glass_Button.GlassButton Clear;
        public System.Windows.Forms.Button broken2;
        public System.Windows.Forms.Button broken1;
    }
}
