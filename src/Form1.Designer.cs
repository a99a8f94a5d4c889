using System;

namespace Gate
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonAddList = new System.Windows.Forms.Button();
            this.textBoxAdd = new Gate.TextBoxPhone();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.buttonReadAll = new System.Windows.Forms.Button();
            this.textBoxCheck = new Gate.TextBoxPhone();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonDeleteAll = new System.Windows.Forms.Button();
            this.textBoxDelete = new Gate.TextBoxPhone();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPagePhones = new System.Windows.Forms.TabPage();
            this.buttonGetCountry = new System.Windows.Forms.Button();
            this.buttonSetCountry = new System.Windows.Forms.Button();
            this.textBoxCountryCode = new Gate.TextBoxPhone();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageRemotes = new System.Windows.Forms.TabPage();
            this.buttonRemoteWrite = new System.Windows.Forms.Button();
            this.buttonRemoteRead = new System.Windows.Forms.Button();
            this.buttonRemoteErase = new System.Windows.Forms.Button();
            this.groupBoxRemoteRx = new System.Windows.Forms.GroupBox();
            this.buttonRemoteRxDelete = new System.Windows.Forms.Button();
            this.buttonRemoteRxCheck = new System.Windows.Forms.Button();
            this.buttonRemoteRxSave = new System.Windows.Forms.Button();
            this.textBoxRemoteRx = new System.Windows.Forms.TextBox();
            this.buttonRx = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPagePhones.SuspendLayout();
            this.tabPageRemotes.SuspendLayout();
            this.groupBoxRemoteRx.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.buttonAddList);
            this.groupBox1.Controls.Add(this.textBoxAdd);
            this.groupBox1.Location = new System.Drawing.Point(6, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 80);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Добавление номера";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Location = new System.Drawing.Point(239, 16);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = "Добавить";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonAddList
            // 
            this.buttonAddList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddList.Location = new System.Drawing.Point(176, 51);
            this.buttonAddList.Name = "buttonAddList";
            this.buttonAddList.Size = new System.Drawing.Size(138, 23);
            this.buttonAddList.TabIndex = 3;
            this.buttonAddList.Text = "Добавить списком";
            this.buttonAddList.UseVisualStyleBackColor = true;
            this.buttonAddList.Click += new System.EventHandler(this.buttonAddList_Click);
            // 
            // textBoxAdd
            // 
            this.textBoxAdd.Location = new System.Drawing.Point(6, 19);
            this.textBoxAdd.MaxLength = 15;
            this.textBoxAdd.Name = "textBoxAdd";
            this.textBoxAdd.Size = new System.Drawing.Size(132, 20);
            this.textBoxAdd.TabIndex = 0;
            this.textBoxAdd.TextChanged += new System.EventHandler(this.textBoxAdd_TextChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.buttonCheck);
            this.groupBox2.Controls.Add(this.buttonReadAll);
            this.groupBox2.Controls.Add(this.textBoxCheck);
            this.groupBox2.Location = new System.Drawing.Point(6, 121);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 85);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Проверка номера";
            // 
            // buttonCheck
            // 
            this.buttonCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCheck.Location = new System.Drawing.Point(239, 16);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new System.Drawing.Size(75, 23);
            this.buttonCheck.TabIndex = 1;
            this.buttonCheck.Text = "Проверить";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // buttonReadAll
            // 
            this.buttonReadAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReadAll.Location = new System.Drawing.Point(176, 56);
            this.buttonReadAll.Name = "buttonReadAll";
            this.buttonReadAll.Size = new System.Drawing.Size(138, 23);
            this.buttonReadAll.TabIndex = 3;
            this.buttonReadAll.Text = "Считать память";
            this.buttonReadAll.UseVisualStyleBackColor = true;
            this.buttonReadAll.Click += new System.EventHandler(this.buttonReadAll_Click);
            // 
            // textBoxCheck
            // 
            this.textBoxCheck.Location = new System.Drawing.Point(6, 19);
            this.textBoxCheck.MaxLength = 15;
            this.textBoxCheck.Name = "textBoxCheck";
            this.textBoxCheck.Size = new System.Drawing.Size(132, 20);
            this.textBoxCheck.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.buttonDelete);
            this.groupBox3.Controls.Add(this.buttonDeleteAll);
            this.groupBox3.Controls.Add(this.textBoxDelete);
            this.groupBox3.Location = new System.Drawing.Point(6, 212);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 86);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Удаление номера";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(239, 16);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "Удалить";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonDeleteAll
            // 
            this.buttonDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteAll.Location = new System.Drawing.Point(176, 57);
            this.buttonDeleteAll.Name = "buttonDeleteAll";
            this.buttonDeleteAll.Size = new System.Drawing.Size(138, 23);
            this.buttonDeleteAll.TabIndex = 3;
            this.buttonDeleteAll.Text = "Очистить память";
            this.buttonDeleteAll.UseVisualStyleBackColor = true;
            this.buttonDeleteAll.Click += new System.EventHandler(this.buttonDeleteAll_Click);
            // 
            // textBoxDelete
            // 
            this.textBoxDelete.Location = new System.Drawing.Point(6, 19);
            this.textBoxDelete.MaxLength = 15;
            this.textBoxDelete.Name = "textBoxDelete";
            this.textBoxDelete.Size = new System.Drawing.Size(132, 20);
            this.textBoxDelete.TabIndex = 0;
            this.textBoxDelete.TextChanged += new System.EventHandler(this.textBoxDelete_TextChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 521);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(352, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Value = 30;
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(38, 17);
            this.toolStripStatusLabel1.Text = "Готов";
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox1.Location = new System.Drawing.Point(7, 352);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(340, 166);
            this.textBox1.TabIndex = 6;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCopy,
            this.toolStripMenuItemClear});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 48);
            // 
            // toolStripMenuItemCopy
            // 
            this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
            this.toolStripMenuItemCopy.Size = new System.Drawing.Size(139, 22);
            this.toolStripMenuItemCopy.Text = "Копировать";
            this.toolStripMenuItemCopy.Click += new System.EventHandler(this.toolStripMenuItemCopy_Click);
            // 
            // toolStripMenuItemClear
            // 
            this.toolStripMenuItemClear.Name = "toolStripMenuItemClear";
            this.toolStripMenuItemClear.Size = new System.Drawing.Size(139, 22);
            this.toolStripMenuItemClear.Text = "Очистить";
            this.toolStripMenuItemClear.Click += new System.EventHandler(this.toolStripMenuItemClear_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPagePhones);
            this.tabControl1.Controls.Add(this.tabPageRemotes);
            this.tabControl1.Location = new System.Drawing.Point(7, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(340, 338);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPagePhones
            // 
            this.tabPagePhones.Controls.Add(this.buttonGetCountry);
            this.tabPagePhones.Controls.Add(this.buttonSetCountry);
            this.tabPagePhones.Controls.Add(this.textBoxCountryCode);
            this.tabPagePhones.Controls.Add(this.label1);
            this.tabPagePhones.Controls.Add(this.groupBox3);
            this.tabPagePhones.Controls.Add(this.groupBox2);
            this.tabPagePhones.Controls.Add(this.groupBox1);
            this.tabPagePhones.Location = new System.Drawing.Point(4, 22);
            this.tabPagePhones.Name = "tabPagePhones";
            this.tabPagePhones.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePhones.Size = new System.Drawing.Size(332, 312);
            this.tabPagePhones.TabIndex = 0;
            this.tabPagePhones.Text = "Номера телефонов";
            this.tabPagePhones.UseVisualStyleBackColor = true;
            // 
            // buttonGetCountry
            // 
            this.buttonGetCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetCountry.Location = new System.Drawing.Point(164, 7);
            this.buttonGetCountry.Name = "buttonGetCountry";
            this.buttonGetCountry.Size = new System.Drawing.Size(75, 23);
            this.buttonGetCountry.TabIndex = 6;
            this.buttonGetCountry.Text = "Считать";
            this.buttonGetCountry.UseVisualStyleBackColor = true;
            this.buttonGetCountry.Click += new System.EventHandler(this.buttonGetCountry_Click);
            // 
            // buttonSetCountry
            // 
            this.buttonSetCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetCountry.Location = new System.Drawing.Point(245, 7);
            this.buttonSetCountry.Name = "buttonSetCountry";
            this.buttonSetCountry.Size = new System.Drawing.Size(75, 23);
            this.buttonSetCountry.TabIndex = 5;
            this.buttonSetCountry.Text = "Изменить";
            this.buttonSetCountry.UseVisualStyleBackColor = true;
            this.buttonSetCountry.Click += new System.EventHandler(this.buttonSetCountry_Click);
            // 
            // textBoxCountryCode
            // 
            this.textBoxCountryCode.Location = new System.Drawing.Point(81, 7);
            this.textBoxCountryCode.MaxLength = 4;
            this.textBoxCountryCode.Name = "textBoxCountryCode";
            this.textBoxCountryCode.Size = new System.Drawing.Size(63, 20);
            this.textBoxCountryCode.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Код страны";
            // 
            // tabPageRemotes
            // 
            this.tabPageRemotes.Controls.Add(this.buttonRemoteWrite);
            this.tabPageRemotes.Controls.Add(this.buttonRemoteRead);
            this.tabPageRemotes.Controls.Add(this.buttonRemoteErase);
            this.tabPageRemotes.Controls.Add(this.groupBoxRemoteRx);
            this.tabPageRemotes.Location = new System.Drawing.Point(4, 22);
            this.tabPageRemotes.Name = "tabPageRemotes";
            this.tabPageRemotes.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRemotes.Size = new System.Drawing.Size(332, 312);
            this.tabPageRemotes.TabIndex = 1;
            this.tabPageRemotes.Text = "Пульты";
            this.tabPageRemotes.UseVisualStyleBackColor = true;
            // 
            // buttonRemoteWrite
            // 
            this.buttonRemoteWrite.Location = new System.Drawing.Point(9, 169);
            this.buttonRemoteWrite.Name = "buttonRemoteWrite";
            this.buttonRemoteWrite.Size = new System.Drawing.Size(117, 23);
            this.buttonRemoteWrite.TabIndex = 3;
            this.buttonRemoteWrite.Text = "Добавить списком";
            this.buttonRemoteWrite.UseVisualStyleBackColor = true;
            this.buttonRemoteWrite.Click += new System.EventHandler(this.buttonRemoteWrite_Click);
            // 
            // buttonRemoteRead
            // 
            this.buttonRemoteRead.Location = new System.Drawing.Point(9, 121);
            this.buttonRemoteRead.Name = "buttonRemoteRead";
            this.buttonRemoteRead.Size = new System.Drawing.Size(117, 23);
            this.buttonRemoteRead.TabIndex = 3;
            this.buttonRemoteRead.Text = "Считать память";
            this.buttonRemoteRead.UseVisualStyleBackColor = true;
            this.buttonRemoteRead.Click += new System.EventHandler(this.buttonRemoteRead_Click);
            // 
            // buttonRemoteErase
            // 
            this.buttonRemoteErase.Location = new System.Drawing.Point(9, 248);
            this.buttonRemoteErase.Name = "buttonRemoteErase";
            this.buttonRemoteErase.Size = new System.Drawing.Size(117, 23);
            this.buttonRemoteErase.TabIndex = 2;
            this.buttonRemoteErase.Text = "Удалить все";
            this.buttonRemoteErase.UseVisualStyleBackColor = true;
            this.buttonRemoteErase.Click += new System.EventHandler(this.buttonRemoteErase_Click);
            // 
            // groupBoxRemoteRx
            // 
            this.groupBoxRemoteRx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxRemoteRx.Controls.Add(this.buttonRemoteRxDelete);
            this.groupBoxRemoteRx.Controls.Add(this.buttonRemoteRxCheck);
            this.groupBoxRemoteRx.Controls.Add(this.buttonRemoteRxSave);
            this.groupBoxRemoteRx.Controls.Add(this.textBoxRemoteRx);
            this.groupBoxRemoteRx.Controls.Add(this.buttonRx);
            this.groupBoxRemoteRx.Location = new System.Drawing.Point(3, 6);
            this.groupBoxRemoteRx.Name = "groupBoxRemoteRx";
            this.groupBoxRemoteRx.Size = new System.Drawing.Size(323, 100);
            this.groupBoxRemoteRx.TabIndex = 1;
            this.groupBoxRemoteRx.TabStop = false;
            this.groupBoxRemoteRx.Text = "Прием кода в эфире";
            // 
            // buttonRemoteRxDelete
            // 
            this.buttonRemoteRxDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoteRxDelete.Location = new System.Drawing.Point(242, 71);
            this.buttonRemoteRxDelete.Name = "buttonRemoteRxDelete";
            this.buttonRemoteRxDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoteRxDelete.TabIndex = 5;
            this.buttonRemoteRxDelete.Text = "Удалить";
            this.buttonRemoteRxDelete.UseVisualStyleBackColor = true;
            this.buttonRemoteRxDelete.Click += new System.EventHandler(this.buttonRemoteRxDelete_Click);
            // 
            // buttonRemoteRxCheck
            // 
            this.buttonRemoteRxCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoteRxCheck.Location = new System.Drawing.Point(242, 39);
            this.buttonRemoteRxCheck.Name = "buttonRemoteRxCheck";
            this.buttonRemoteRxCheck.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoteRxCheck.TabIndex = 4;
            this.buttonRemoteRxCheck.Text = "Проверить";
            this.buttonRemoteRxCheck.UseVisualStyleBackColor = true;
            this.buttonRemoteRxCheck.Click += new System.EventHandler(this.buttonRemoteRxCheck_Click);
            // 
            // buttonRemoteRxSave
            // 
            this.buttonRemoteRxSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemoteRxSave.Location = new System.Drawing.Point(242, 10);
            this.buttonRemoteRxSave.Name = "buttonRemoteRxSave";
            this.buttonRemoteRxSave.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoteRxSave.TabIndex = 3;
            this.buttonRemoteRxSave.Text = "Записать";
            this.buttonRemoteRxSave.UseVisualStyleBackColor = true;
            this.buttonRemoteRxSave.Click += new System.EventHandler(this.buttonRemoteRxSave_Click);
            // 
            // textBoxRemoteRx
            // 
            this.textBoxRemoteRx.Location = new System.Drawing.Point(105, 38);
            this.textBoxRemoteRx.Name = "textBoxRemoteRx";
            this.textBoxRemoteRx.Size = new System.Drawing.Size(100, 20);
            this.textBoxRemoteRx.TabIndex = 2;
            // 
            // buttonRx
            // 
            this.buttonRx.Location = new System.Drawing.Point(6, 36);
            this.buttonRx.Name = "buttonRx";
            this.buttonRx.Size = new System.Drawing.Size(75, 23);
            this.buttonRx.TabIndex = 0;
            this.buttonRx.Text = "Принять";
            this.buttonRx.UseVisualStyleBackColor = true;
            this.buttonRx.Click += new System.EventHandler(this.buttonRx_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(352, 543);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вектор - Ворота";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPagePhones.ResumeLayout(false);
            this.tabPagePhones.PerformLayout();
            this.tabPageRemotes.ResumeLayout(false);
            this.groupBoxRemoteRx.ResumeLayout(false);
            this.groupBoxRemoteRx.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonAdd;
        private TextBoxPhone textBoxAdd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonCheck;
        private TextBoxPhone textBoxCheck;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonDelete;
        private TextBoxPhone textBoxDelete;
        private System.Windows.Forms.Button buttonAddList;
        private System.Windows.Forms.Button buttonDeleteAll;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Button buttonReadAll;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClear;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPagePhones;
        private System.Windows.Forms.TabPage tabPageRemotes;
        private System.Windows.Forms.GroupBox groupBoxRemoteRx;
        private System.Windows.Forms.Button buttonRx;
        private System.Windows.Forms.TextBox textBoxRemoteRx;
        private System.Windows.Forms.Button buttonRemoteRxDelete;
        private System.Windows.Forms.Button buttonRemoteRxCheck;
        private System.Windows.Forms.Button buttonRemoteRxSave;
        private System.Windows.Forms.Button buttonRemoteErase;
        private System.Windows.Forms.Button buttonRemoteWrite;
        private System.Windows.Forms.Button buttonRemoteRead;
        private System.Windows.Forms.Button buttonSetCountry;
        private TextBoxPhone textBoxCountryCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonGetCountry;
    }
}
