using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace LsApp
{
    /// <summary>
    /// 可编辑列表框单元格: the list can be picked from or typed into. A typed value that is not in
    /// Items joins them, so the cell keeps it as its value.
    /// </summary>
    public class DataGridViewComboEditBoxCell : DataGridViewComboBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ComboBox cb = (ComboBox)DataGridView.EditingControl;
            cb.DropDownStyle = ComboBoxStyle.DropDown;
            cb.Text = Convert.ToString(initialFormattedValue);
            // The editing control is shared by the grid's combo cells, so the handler is added once.
            cb.TextChanged -= EditText_Changed;
            cb.TextChanged += EditText_Changed;
        }

        private static void EditText_Changed(object sender, EventArgs e)
        {
            // Typing changes no selection, so the grid is told that the cell changed.
            DataGridView dgv = ((IDataGridViewEditingControl)sender).EditingControlDataGridView;
            if (dgv != null && dgv.IsCurrentCellInEditMode)
            {
                dgv.NotifyCurrentCellDirty(true);
            }
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (formattedValue != null && !Items.Contains(formattedValue))
            {
                Items.Add(formattedValue);
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
