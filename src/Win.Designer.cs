namespace WinWiz
{
    partial class Win
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Win));
            this.sup = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ff_d = new System.Windows.Forms.Button();
            this.ch_d = new System.Windows.Forms.Button();
            this.yad = new System.Windows.Forms.Button();
            this.quiet_check = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // sup
            // 
            this.sup.Location = new System.Drawing.Point(6, 19);
            this.sup.Name = "sup";
            this.sup.Size = new System.Drawing.Size(118, 23);
            this.sup.TabIndex = 0;
            this.sup.Text = "Simple Unlocker";
            this.sup.UseVisualStyleBackColor = true;
            this.sup.Click += new System.EventHandler(this.sup_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.sup);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 100);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Полезные сторонние Утилиты ++";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ff_d);
            this.groupBox2.Controls.Add(this.ch_d);
            this.groupBox2.Controls.Add(this.yad);
            this.groupBox2.Location = new System.Drawing.Point(12, 142);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 51);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Браузеры";
            // 
            // ff_d
            // 
            this.ff_d.Location = new System.Drawing.Point(229, 19);
            this.ff_d.Name = "ff_d";
            this.ff_d.Size = new System.Drawing.Size(75, 23);
            this.ff_d.TabIndex = 2;
            this.ff_d.Text = "FireFox";
            this.ff_d.UseVisualStyleBackColor = true;
            this.ff_d.Click += new System.EventHandler(this.ff_d_Click);
            // 
            // ch_d
            // 
            this.ch_d.Location = new System.Drawing.Point(87, 19);
            this.ch_d.Name = "ch_d";
            this.ch_d.Size = new System.Drawing.Size(136, 23);
            this.ch_d.TabIndex = 1;
            this.ch_d.Text = "Chrome";
            this.ch_d.UseVisualStyleBackColor = true;
            this.ch_d.Click += new System.EventHandler(this.ch_d_Click);
            // 
            // yad
            // 
            this.yad.Location = new System.Drawing.Point(6, 19);
            this.yad.Name = "yad";
            this.yad.Size = new System.Drawing.Size(75, 23);
            this.yad.TabIndex = 0;
            this.yad.Text = "Yandex";
            this.yad.UseVisualStyleBackColor = true;
            this.yad.Click += new System.EventHandler(this.ya_d_Click);
            // 
            // quiet_check
            // 
            this.quiet_check.AutoSize = true;
            this.quiet_check.Location = new System.Drawing.Point(99, 119);
            this.quiet_check.Name = "quiet_check";
            this.quiet_check.Size = new System.Drawing.Size(111, 17);
            this.quiet_check.TabIndex = 3;
            this.quiet_check.Text = "Тихая установка";
            this.quiet_check.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(131, 18);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(173, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Быстрая проверка на вирусы";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // Win
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 461);
            this.Controls.Add(this.quiet_check);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Win";
            this.Text = "Windows Wizard Utils++";
            this.Load += new System.EventHandler(this.moreutilscs_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button sup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button yad;
        private System.Windows.Forms.Button ch_d;
        private System.Windows.Forms.Button ff_d;
        private System.Windows.Forms.CheckBox quiet_check;
        private System.Windows.Forms.Button button1;
    }
}
