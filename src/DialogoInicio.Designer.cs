using System.ComponentModel;
using System.Windows.Forms;

namespace SET
{
    public partial class DialogoInicio
    {
        private IContainer components = null;
        private System.Windows.Forms.Timer tmrCierre;

        /// <summary>
        /// Disposing the container also disposes the timer created with it, so it stops firing
        /// after the form is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmrCierre = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // tmrCierre
            //
            this.tmrCierre.Enabled = true;
            this.tmrCierre.Interval = 2000;
            this.tmrCierre.Tick += new System.EventHandler(this.tmrCierre_Tick);
            //
            // DialogoInicio
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SET.Properties.Resources.inicio;
            this.ClientSize = new System.Drawing.Size(600, 321);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DialogoInicio";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "dlgInicio";
            this.ResumeLayout(false);
        }
    }
}
