using System.Windows.Forms;

namespace FloatingNote
{
	public partial class Form1 : Form
	{
		private System.ComponentModel.IContainer components;
		private NotifyIcon notifyIcon1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem ExitToolStripMenuItem;
		private ToolStripMenuItem AddToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem topToolStripMenuItem;
		private ToolStripMenuItem fitGridToolStripMenuItem;
		private ToolStripMenuItem opacityToolStripMenuItem;
		private ToolStripMenuItem op100;
		private ToolStripMenuItem op90;
		private ToolStripMenuItem op80;
		private ToolStripMenuItem op70;
		private ToolStripMenuItem op60;
		private ToolStripMenuItem op50;
		private ToolStripMenuItem op40;
		private ToolStripMenuItem op30;
		private ToolStripMenuItem op20;
		private ToolStripMenuItem op10;
		private ToolStripMenuItem preferencesToolStripMenuItem;
		private ToolStripMenuItem hideToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem aboutToolStripMenuItem;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The tray icon's context menu is the app's only command surface; Opening refreshes the
		/// check marks each time.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.AddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.opacityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.op100 = new System.Windows.Forms.ToolStripMenuItem();
			this.op90 = new System.Windows.Forms.ToolStripMenuItem();
			this.op80 = new System.Windows.Forms.ToolStripMenuItem();
			this.op70 = new System.Windows.Forms.ToolStripMenuItem();
			this.op60 = new System.Windows.Forms.ToolStripMenuItem();
			this.op50 = new System.Windows.Forms.ToolStripMenuItem();
			this.op40 = new System.Windows.Forms.ToolStripMenuItem();
			this.op30 = new System.Windows.Forms.ToolStripMenuItem();
			this.op20 = new System.Windows.Forms.ToolStripMenuItem();
			this.op10 = new System.Windows.Forms.ToolStripMenuItem();
			this.fitGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "FloatingNote";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddToolStripMenuItem,
            this.topToolStripMenuItem,
            this.hideToolStripMenuItem,
            this.opacityToolStripMenuItem,
            this.fitGridToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem,
            this.preferencesToolStripMenuItem,
            this.toolStripSeparator1,
            this.ExitToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(185, 214);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// AddToolStripMenuItem
			// 
			this.AddToolStripMenuItem.Name = "AddToolStripMenuItem";
			this.AddToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.AddToolStripMenuItem.Text = "追加(&A)";
			this.AddToolStripMenuItem.Click += new System.EventHandler(this.AddToolStripMenuItem_Click);
			// 
			// topToolStripMenuItem
			// 
			this.topToolStripMenuItem.Name = "topToolStripMenuItem";
			this.topToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.topToolStripMenuItem.Text = "最前面に表示";
			this.topToolStripMenuItem.Click += new System.EventHandler(this.topToolStripMenuItem_Click);
			// 
			// opacityToolStripMenuItem
			// 
			this.opacityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.op100,
            this.op90,
            this.op80,
            this.op70,
            this.op60,
            this.op50,
            this.op40,
            this.op30,
            this.op20,
            this.op10});
			this.opacityToolStripMenuItem.Name = "opacityToolStripMenuItem";
			this.opacityToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.opacityToolStripMenuItem.Text = "不透明度";
			// 
			// op100
			// 
			this.op100.Name = "op100";
			this.op100.Size = new System.Drawing.Size(152, 22);
			this.op100.Text = "100%";
			// 
			// op90
			// 
			this.op90.Name = "op90";
			this.op90.Size = new System.Drawing.Size(152, 22);
			this.op90.Text = "90%";
			// 
			// op80
			// 
			this.op80.Name = "op80";
			this.op80.Size = new System.Drawing.Size(152, 22);
			this.op80.Text = "80%";
			// 
			// op70
			// 
			this.op70.Name = "op70";
			this.op70.Size = new System.Drawing.Size(152, 22);
			this.op70.Text = "70%";
			// 
			// op60
			// 
			this.op60.Name = "op60";
			this.op60.Size = new System.Drawing.Size(152, 22);
			this.op60.Text = "60%";
			// 
			// op50
			// 
			this.op50.Name = "op50";
			this.op50.Size = new System.Drawing.Size(152, 22);
			this.op50.Text = "50%";
			// 
			// op40
			// 
			this.op40.Name = "op40";
			this.op40.Size = new System.Drawing.Size(152, 22);
			this.op40.Text = "40%";
			// 
			// op30
			// 
			this.op30.Name = "op30";
			this.op30.Size = new System.Drawing.Size(152, 22);
			this.op30.Text = "30%";
			// 
			// op20
			// 
			this.op20.Name = "op20";
			this.op20.Size = new System.Drawing.Size(152, 22);
			this.op20.Text = "20%";
			// 
			// op10
			// 
			this.op10.Name = "op10";
			this.op10.Size = new System.Drawing.Size(152, 22);
			this.op10.Text = "10%";
			// 
			// fitGridToolStripMenuItem
			// 
			this.fitGridToolStripMenuItem.Name = "fitGridToolStripMenuItem";
			this.fitGridToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.fitGridToolStripMenuItem.Text = "グリッドにスナップ";
			this.fitGridToolStripMenuItem.Click += new System.EventHandler(this.fitGridToolStripMenuItem_Click);
			// 
			// preferencesToolStripMenuItem
			// 
			this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.preferencesToolStripMenuItem.Text = "環境設定";
			this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
			// 
			// hideToolStripMenuItem
			// 
			this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
			this.hideToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.hideToolStripMenuItem.Text = "非表示";
			this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
			// 
			// ExitToolStripMenuItem
			// 
			this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
			this.ExitToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.ExitToolStripMenuItem.Text = "終了(&X)";
			this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.Text = "FloatingNote";
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Filled in the constructor after InitializeComponent, ordered from 10% up to 100%,
		/// opposite to the menu display order.
		/// </summary>
		private ToolStripMenuItem[] miOpacitySet;
	}
}
