/*
 * Derives from DataViewGrid_DN and adds only designer setup that sets the row template height to
 * 23; the base constructor runs first, so row helpers and click tracking are inherited unchanged.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace LsApp
{
    public class DataViewGrid_EX : DataViewGrid_DN 
    {
        private System.ComponentModel.IContainer components;

        public DataViewGrid_EX()
        {
            InitializeComponent();
           
           
        }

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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.RowTemplate.Height = 23;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
