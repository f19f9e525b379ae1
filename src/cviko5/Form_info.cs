/*
 * Defines a fixed 350 by 350 dialog titled "Info", centred on its parent, that shows a background
 * image and icon loaded from its resources. The constructor builds the form and disposes it if
 * that fails. Disposal releases the component container before the base form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace cviko5
{
    public class Form_info : Form
    {
        private Container components;

        public Form_info()
        {
            // If InitializeComponent throws, the finally block disposes the half-built form before
            // the exception propagates.
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Form_info));
            base.SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = (Image)manager.GetObject("$this.BackgroundImage");
            ClientSize = new Size(334, 312);
            Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximumSize = new Size(350, 350);
            base.MinimumSize = new Size(350, 350);
            base.Name = "Form_info";
            StartPosition = FormStartPosition.CenterParent;
            base.Text = "Info";
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is released only on explicit disposal. The finally block
            // still disposes the base form if releasing the container throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();

                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            } 
        }
    }
}
