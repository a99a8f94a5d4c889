using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Gate
{
    /// <summary>
    /// The table of phone numbers or remote codes. Empty, it takes a list to write; filled with
    /// what was read from the device, a row deleted from it is deleted on the device too.
    /// </summary>
    public partial class PhoneTable : Form
    {
        public enum TableType
        {
            Phone,
            Remote
        };

        /// <summary>
        /// The entries of the table, trimmed and without empty ones, once OK is pressed.
        /// </summary>
        public List<string> Phones = new List<string>();

        private TableType type;
        /// <summary>
        /// Set only for a table read from the device. Its SendRecv and UpdateStatus are safe from
        /// this dialog, which runs on SendCommand's worker thread with the port already found.
        /// </summary>
        private Form1 parent = null;

        public PhoneTable(TableType type)
        {
            InitializeComponent();

            this.type = type;
            columnPhone.HeaderText = (type == TableType.Phone) ? "Номер телефона" : "Код пульта";
        }

        public PhoneTable(TableType type, List<string> phones, Form1 parent) : this(type)
        {
            this.parent = parent;

            foreach (string phone in phones)
            {
                // The tag keeps the entry as read, so a deleted row is deleted on the device even
                // after its cell was edited. Rows added by the user have none.
                int row = dataGridView1.Rows.Add(phone);
                dataGridView1.Rows[row].Tag = phone;
            }
        }

        /// <summary>
        /// The Delete key removes the selected rows once this returns. An entry read from the
        /// device is deleted there first; where that fails, its row is unselected and stays.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || parent == null) return;

            DataGridViewRow[] rows = new DataGridViewRow[dataGridView1.SelectedRows.Count];
            dataGridView1.SelectedRows.CopyTo(rows, 0);
            foreach (DataGridViewRow row in rows)
            {
                string phone = row.Tag as string;
                if (phone == null) continue;

                // The same command and texts as CMD_DELETE and CMD_REM_DELETE: the device echoes
                // the line when the entry is deleted.
                string s = (type == TableType.Phone ? "D" : "d") + phone + "\r\n";
                if (parent.SendRecv(s, 1000).Contains(s))
                {
                    parent.UpdateStatus(type == TableType.Phone ? "Номер удален" : "Пульт удален", 0, true);
                }
                else
                {
                    parent.UpdateStatus(type == TableType.Phone ? "Номер не удален или не существует" : "Пульт не удален или не существует", 0, true);
                    row.Selected = false;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();

            Phones = new List<string>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                string phone = Convert.ToString(row.Cells[0].Value).Trim();
                if (phone != "")
                    Phones.Add(phone);
            }

            DialogResult = DialogResult.OK;
        }
    }
}
