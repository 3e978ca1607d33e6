using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WhitePixel.Common.View;
using WhitePixel.WhitePixelMain.Model;

namespace WhitePixel.WhitePixelMain.View
{
    partial class WhitePixelMainView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WhitePixelMainView));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.MenuItem_Sum = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Sum,
            this.MenuItem_Quit});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(331, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // MenuItem_Sum
            // 
            this.MenuItem_Sum.Name = "MenuItem_Sum";
            this.MenuItem_Sum.Size = new System.Drawing.Size(58, 20);
            this.MenuItem_Sum.Text = "集計(&Z)";
            this.MenuItem_Sum.Click += new System.EventHandler(this.MenuItem_Sum_Click);
            // 
            // MenuItem_Quit
            // 
            this.MenuItem_Quit.Name = "MenuItem_Quit";
            this.MenuItem_Quit.Size = new System.Drawing.Size(60, 20);
            this.MenuItem_Quit.Text = "終了(&Q)";
            this.MenuItem_Quit.Click += new System.EventHandler(this.MenuItem_Quit_Click);
            // 
            // WhitePixelMainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Magenta;
            this.ClientSize = new System.Drawing.Size(331, 262);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WhitePixelMainView";
            this.Text = "WhitePixel";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WhitePixelMainView_FormClosing);
            this.Load += new System.EventHandler(this.WhitePixelMainView_Load);
            this.ResizeBegin += new System.EventHandler(this.WhitePixelMainView_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.WhitePixelMainView_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.WhitePixelMainView_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WhitePixelMainView_KeyDown);
            this.Move += new System.EventHandler(this.WhitePixelMainView_Move);
            this.Resize += new System.EventHandler(this.WhitePixelMainView_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip;

        #region メニュー
        public ToolStripMenuItem MenuItem_Sum;      // 集計
        public ToolStripMenuItem MenuItem_Quit;     // 終了
        #endregion メニュー
    }
}
