/*
 * Shows an information window: two images and a long text loaded from the form's resources, a
 * caption, and two link labels. Clicking either link marks it visited and hands a fixed web
 * address to the shell, showing a message box on any failure instead of throwing.
 */
namespace Chart_Work_SAR
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class About : Form
    {
        private IContainer components;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private LinkLabel linkLabel_Navigational_Algorithms;
        private Label label1;
        public Panel panel_about;
        private Label label2;
        private LinkLabel Sollaren_acknowledgment_linkLabel;

        /// <summary>
        /// Frees the components container only on an explicit dispose, then lets the base form
        /// release its handle and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Chart_Work_SAR.About));
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.linkLabel_Navigational_Algorithms = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_about = new System.Windows.Forms.Panel();
            this.Sollaren_acknowledgment_linkLabel = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel_about.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(118, 57);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(254, 53);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 18;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(28, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(435, 35);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // linkLabel_Navigational_Algorithms
            // 
            this.linkLabel_Navigational_Algorithms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_Navigational_Algorithms.AutoSize = true;
            this.linkLabel_Navigational_Algorithms.Location = new System.Drawing.Point(187, 322);
            this.linkLabel_Navigational_Algorithms.Name = "linkLabel_Navigational_Algorithms";
            this.linkLabel_Navigational_Algorithms.Size = new System.Drawing.Size(117, 13);
            this.linkLabel_Navigational_Algorithms.TabIndex = 16;
            this.linkLabel_Navigational_Algorithms.TabStop = true;
            this.linkLabel_Navigational_Algorithms.Text = "Navigational Algorithms";
            this.linkLabel_Navigational_Algorithms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.navigationalalgorithms_LinkClicked);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 126);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(365, 143);
            this.label1.TabIndex = 21;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_about
            // 
            this.panel_about.BackColor = System.Drawing.Color.White;
            this.panel_about.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_about.Controls.Add(this.Sollaren_acknowledgment_linkLabel);
            this.panel_about.Controls.Add(this.label2);
            this.panel_about.Controls.Add(this.pictureBox2);
            this.panel_about.Controls.Add(this.linkLabel_Navigational_Algorithms);
            this.panel_about.Controls.Add(this.label1);
            this.panel_about.Controls.Add(this.pictureBox3);
            this.panel_about.Location = new System.Drawing.Point(0, 0);
            this.panel_about.Name = "panel_about";
            this.panel_about.Size = new System.Drawing.Size(500, 354);
            this.panel_about.TabIndex = 22;
            // 
            // Sollaren_acknowledgment_linkLabel
            // 
            this.Sollaren_acknowledgment_linkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Sollaren_acknowledgment_linkLabel.AutoSize = true;
            this.Sollaren_acknowledgment_linkLabel.Location = new System.Drawing.Point(147, 299);
            this.Sollaren_acknowledgment_linkLabel.Name = "Sollaren_acknowledgment_linkLabel";
            this.Sollaren_acknowledgment_linkLabel.Size = new System.Drawing.Size(205, 13);
            this.Sollaren_acknowledgment_linkLabel.TabIndex = 23;
            this.Sollaren_acknowledgment_linkLabel.TabStop = true;
            this.Sollaren_acknowledgment_linkLabel.Text = "Sollaren SAR station acknowledgment";
            this.Sollaren_acknowledgment_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Sollaren_acknowledgment_LinkClicked);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(158, 281);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Expert adviser:  Sam Example";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(500, 354);
            this.Controls.Add(this.panel_about);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel_about.ResumeLayout(false);
            this.panel_about.PerformLayout();
            this.ResumeLayout(false);

        }

        public About()
        {
            this.InitializeComponent();
        }

        private void navigationalalgorithms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.linkLabel_Navigational_Algorithms.LinkVisited = true;
                // Any exception from the launch, such as no handler for the address, is caught and
                // reported below.
                System.Diagnostics.Process.Start("https://docs-site.example/");
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to open link that was clicked.");
            }
        }

        private void Sollaren_acknowledgment_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.Sollaren_acknowledgment_linkLabel.LinkVisited = true;
                System.Diagnostics.Process.Start("https://docs-site.example/software/station.jpg");
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to open link that was clicked.");
            }
        }
    }
}
