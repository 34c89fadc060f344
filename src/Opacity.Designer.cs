namespace GlassCalc
{
    partial class Opacity
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Opacity));
            this.Plus = new Glass_Button.GlassButton();
            this.Minus = new Glass_Button.GlassButton();
            this.Cns = new Glass_Button.GlassButton();
            this.Ok = new Glass_Button.GlassButton();
            this.SuspendLayout();
            // 
            // Plus
            // 
            this.Plus.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 255);
            this.Plus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Plus.BackgroundImage")));
            this.Plus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Plus.Location = new System.Drawing.Point(59, 8);
            this.Plus.Name = "Plus";
            this.Plus.Size = new System.Drawing.Size(100, 50);
            this.Plus.TabIndex = 0;
            // 
            // Minus
            // 
            this.Minus.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 255);
            this.Minus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Minus.BackgroundImage")));
            this.Minus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Minus.Location = new System.Drawing.Point(59, 48);
            this.Minus.Name = "Minus";
            this.Minus.Size = new System.Drawing.Size(100, 50);
            this.Minus.TabIndex = 1;
            // 
            // Cns
            // 
            this.Cns.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 255);
            this.Cns.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Cns.BackgroundImage")));
            this.Cns.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Cns.Location = new System.Drawing.Point(3, 104);
            this.Cns.Name = "Cns";
            this.Cns.Size = new System.Drawing.Size(100, 50);
            this.Cns.TabIndex = 2;
            // 
            // Ok
            // 
            this.Ok.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 255);
            this.Ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Ok.BackgroundImage")));
            this.Ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Ok.Location = new System.Drawing.Point(117, 104);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(100, 50);
            this.Ok.TabIndex = 3;
            // 
            // Opacity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(201, 181);
            this.ControlBox = false;
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.Cns);
            this.Controls.Add(this.Minus);
            this.Controls.Add(this.Plus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Opacity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Opacity";
            this.ResumeLayout(false);

        }

        private Glass_Button.GlassButton Plus;
        private Glass_Button.GlassButton Minus;
        private Glass_Button.GlassButton Cns;
        private Glass_Button.GlassButton Ok;
    }
}
