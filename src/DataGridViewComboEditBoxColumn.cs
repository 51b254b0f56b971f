/*
 * Combo box grid column that builds each new cell from a DataGridViewComboEditBoxCell template.
 */
using System.Drawing.Design; 
using System.Windows.Forms;


namespace LsApp
{
    public class DataGridViewComboEditBoxColumn : DataGridViewComboBoxColumn
    {
        public DataGridViewComboEditBoxColumn()
        {
            this.CellTemplate = new DataGridViewComboEditBoxCell();
        }
    }
}
