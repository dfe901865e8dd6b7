/*
 * Hosts the pattern settings row above the map control and sends every button and list event to
 * one plotting helper held in the chart field. The constructor wraps the map control, and Load
 * sets up the map at the entered datum. Plot reads all inputs, replaces the helper with a fresh
 * one and, for the chosen pattern, computes the waypoints, plots them and writes their GPX, in
 * that order. Grid, Export and map-type changes act on whichever helper exists at the time.
 */
namespace Chart_Work_SAR
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using GMap.NET;
    using GMap.NET.WindowsForms;
    using GMapNETUtilities;

    /// <summary>
    /// The main window: a row of pattern settings and buttons above the interactive chart
    /// </summary>
    public class MainForm : Form
    {
        private FlowLayoutPanel panel_settings;
        private ComboBox comboBox_mapType;
        private Label label_latitude;
        private NumericUpDown numericUpDown_latitude;
        private Label label_longitude;
        private NumericUpDown numericUpDown_longitude;
        private Label label_radius;
        private NumericUpDown numericUpDown_radius;
        private Label label_spacing;
        private NumericUpDown numericUpDown_spacing;
        private Label label_innerSpacing;
        private NumericUpDown numericUpDown_innerSpacing;
        private Label label_legs;
        private NumericUpDown numericUpDown_legs;
        private TextBox textBox_name;
        private ComboBox comboBox_pattern;
        private Button button_plot;
        private Button button_grid;
        private Button button_exportGPX;
        private Button button_about;
        private GMapControl gMapControl1;
        /// <summary>
        /// Replaced on every Plot, so Grid and Export act on the helper made by the latest Plot.
        /// </summary>
        private plotSARpatternsGMapNET chart;

        /// <summary>
        /// Controls without an explicit Maximum keep the NumericUpDown default of 100, and legs
        /// keeps the default Minimum of 0, so n can be 0. The pattern list is a DropDownList, so
        /// its text is always one of its five items, while the map-type list stays editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_settings = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBox_mapType = new System.Windows.Forms.ComboBox();
            this.label_latitude = new System.Windows.Forms.Label();
            this.numericUpDown_latitude = new System.Windows.Forms.NumericUpDown();
            this.label_longitude = new System.Windows.Forms.Label();
            this.numericUpDown_longitude = new System.Windows.Forms.NumericUpDown();
            this.label_radius = new System.Windows.Forms.Label();
            this.numericUpDown_radius = new System.Windows.Forms.NumericUpDown();
            this.label_spacing = new System.Windows.Forms.Label();
            this.numericUpDown_spacing = new System.Windows.Forms.NumericUpDown();
            this.label_innerSpacing = new System.Windows.Forms.Label();
            this.numericUpDown_innerSpacing = new System.Windows.Forms.NumericUpDown();
            this.label_legs = new System.Windows.Forms.Label();
            this.numericUpDown_legs = new System.Windows.Forms.NumericUpDown();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.comboBox_pattern = new System.Windows.Forms.ComboBox();
            this.button_plot = new System.Windows.Forms.Button();
            this.button_grid = new System.Windows.Forms.Button();
            this.button_exportGPX = new System.Windows.Forms.Button();
            this.button_about = new System.Windows.Forms.Button();
            this.gMapControl1 = new GMap.NET.WindowsForms.GMapControl();
            this.panel_settings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_settings
            // 
            this.panel_settings.AutoSize = true;
            this.panel_settings.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.comboBox_mapType, this.label_latitude, this.numericUpDown_latitude,
                this.label_longitude, this.numericUpDown_longitude, this.label_radius,
                this.numericUpDown_radius, this.label_spacing, this.numericUpDown_spacing,
                this.label_innerSpacing, this.numericUpDown_innerSpacing, this.label_legs,
                this.numericUpDown_legs, this.textBox_name, this.comboBox_pattern, this.button_plot,
                this.button_grid, this.button_exportGPX, this.button_about});
            this.panel_settings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_settings.Name = "panel_settings";
            // 
            // comboBox_mapType
            // 
            this.comboBox_mapType.Items.AddRange(new object[] {
                "Google Map", "Google Hybrid Map", "Google Satellite Map", "Google Terrain Map",
                "Bing Map", "Open Sea Map", "ArcGIS street"});
            this.comboBox_mapType.Name = "comboBox_mapType";
            this.comboBox_mapType.Size = new System.Drawing.Size(125, 21);
            this.comboBox_mapType.Text = "Google Satellite Map";
            this.comboBox_mapType.TextChanged += new System.EventHandler(this.comboBox_mapType_TextChanged);
            // 
            // label_latitude
            // 
            this.label_latitude.AutoSize = true;
            this.label_latitude.Name = "label_latitude";
            this.label_latitude.Text = "lat";
            this.label_latitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown_latitude
            // 
            this.numericUpDown_latitude.DecimalPlaces = 4;
            this.numericUpDown_latitude.Minimum = -85m;
            this.numericUpDown_latitude.Maximum = 85m;
            this.numericUpDown_latitude.Name = "numericUpDown_latitude";
            this.numericUpDown_latitude.Size = new System.Drawing.Size(65, 20);
            this.numericUpDown_latitude.Value = 59.5m;
            // 
            // label_longitude
            // 
            this.label_longitude.AutoSize = true;
            this.label_longitude.Name = "label_longitude";
            this.label_longitude.Text = "lon";
            // 
            // numericUpDown_longitude
            // 
            this.numericUpDown_longitude.DecimalPlaces = 4;
            this.numericUpDown_longitude.Minimum = -180m;
            this.numericUpDown_longitude.Maximum = 180m;
            this.numericUpDown_longitude.Name = "numericUpDown_longitude";
            this.numericUpDown_longitude.Size = new System.Drawing.Size(70, 20);
            this.numericUpDown_longitude.Value = 19m;
            // 
            // label_radius
            // 
            this.label_radius.AutoSize = true;
            this.label_radius.Name = "label_radius";
            this.label_radius.Text = "R0";
            // 
            // numericUpDown_radius
            // 
            this.numericUpDown_radius.DecimalPlaces = 2;
            this.numericUpDown_radius.Minimum = 0.1m;
            this.numericUpDown_radius.Name = "numericUpDown_radius";
            this.numericUpDown_radius.Size = new System.Drawing.Size(45, 20);
            this.numericUpDown_radius.Value = 2m;
            // 
            // label_spacing
            // 
            this.label_spacing.AutoSize = true;
            this.label_spacing.Name = "label_spacing";
            this.label_spacing.Text = "spacing";
            // 
            // numericUpDown_spacing
            // 
            this.numericUpDown_spacing.DecimalPlaces = 2;
            this.numericUpDown_spacing.Minimum = 0.01m;
            this.numericUpDown_spacing.Name = "numericUpDown_spacing";
            this.numericUpDown_spacing.Size = new System.Drawing.Size(45, 20);
            this.numericUpDown_spacing.Value = 0.5m;
            // 
            // label_innerSpacing
            // 
            this.label_innerSpacing.AutoSize = true;
            this.label_innerSpacing.Name = "label_innerSpacing";
            this.label_innerSpacing.Text = "inner";
            // 
            // numericUpDown_innerSpacing
            // 
            this.numericUpDown_innerSpacing.DecimalPlaces = 2;
            this.numericUpDown_innerSpacing.Minimum = 0.01m;
            this.numericUpDown_innerSpacing.Name = "numericUpDown_innerSpacing";
            this.numericUpDown_innerSpacing.Size = new System.Drawing.Size(45, 20);
            this.numericUpDown_innerSpacing.Value = 0.25m;
            // 
            // label_legs
            // 
            this.label_legs.AutoSize = true;
            this.label_legs.Name = "label_legs";
            this.label_legs.Text = "legs";
            // 
            // numericUpDown_legs
            // 
            this.numericUpDown_legs.Name = "numericUpDown_legs";
            this.numericUpDown_legs.Size = new System.Drawing.Size(35, 20);
            this.numericUpDown_legs.Value = 8m;
            // 
            // textBox_name
            // 
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(55, 20);
            this.textBox_name.Text = "SAR";
            // 
            // comboBox_pattern
            // 
            this.comboBox_pattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pattern.Items.AddRange(new object[] {
                "Expanding Square", "Sector", "Parallel 1 SRU", "Parallel 2 SRU", "Creeping Line"});
            this.comboBox_pattern.Name = "comboBox_pattern";
            this.comboBox_pattern.SelectedIndex = 0;
            this.comboBox_pattern.Size = new System.Drawing.Size(110, 21);
            // 
            // button_plot
            // 
            this.button_plot.Name = "button_plot";
            this.button_plot.Size = new System.Drawing.Size(50, 23);
            this.button_plot.Text = "Plot";
            this.button_plot.Click += new System.EventHandler(this.button_plot_Click);
            // 
            // button_grid
            // 
            this.button_grid.Name = "button_grid";
            this.button_grid.Size = new System.Drawing.Size(50, 23);
            this.button_grid.Text = "Grid";
            this.button_grid.Click += new System.EventHandler(this.button_grid_Click);
            // 
            // button_exportGPX
            // 
            this.button_exportGPX.Name = "button_exportGPX";
            this.button_exportGPX.Size = new System.Drawing.Size(70, 23);
            this.button_exportGPX.Text = "Export GPX";
            this.button_exportGPX.Click += new System.EventHandler(this.button_exportGPX_Click);
            // 
            // button_about
            // 
            this.button_about.Name = "button_about";
            this.button_about.Size = new System.Drawing.Size(50, 23);
            this.button_about.Text = "About";
            this.button_about.Click += new System.EventHandler(this.button_about_Click);
            // 
            // gMapControl1
            // 
            this.gMapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gMapControl1.Name = "gMapControl1";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 700);
            this.Controls.Add(this.gMapControl1);
            this.Controls.Add(this.panel_settings);
            this.Icon = Chart_Work_SAR.Properties.Resources.CelestialFix;
            this.Name = "MainForm";
            this.Text = "Chart Work SAR";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel_settings.ResumeLayout(false);
            this.panel_settings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public MainForm()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, since gMapControl1 exists only after it.
            this.chart = new plotSARpatternsGMapNET(this.gMapControl1);
        }

        /// <summary>
        /// Sets up the proxy and the map at the datum
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            bool isConnected = InternetConnection.ProxyConnection();
            // Starts at the default datum with zoom 10 and passes on the proxy check's result.
            this.chart.InitializeMap(isConnected, (double)this.numericUpDown_latitude.Value,
                (double)this.numericUpDown_longitude.Value, 10);
        }

        private void comboBox_mapType_TextChanged(object sender, EventArgs e)
        {
            // Fires on every edit, so typed partial text reaches SetMapType as it stands.
            this.chart.SetMapType(this.comboBox_mapType.Text);
        }

        /// <summary>
        /// Clears the chart, then calculates, plots and writes the GPX file of the chosen pattern
        /// </summary>
        private void button_plot_Click(object sender, EventArgs e)
        {
            // Inputs are read at click time and cast from decimal to double.
            double B0 = (double)this.numericUpDown_latitude.Value;
            double L0 = (double)this.numericUpDown_longitude.Value;
            double R0 = (double)this.numericUpDown_radius.Value;
            double legD1 = (double)this.numericUpDown_spacing.Value;
            double legD2 = (double)this.numericUpDown_innerSpacing.Value;
            int n = (int)this.numericUpDown_legs.Value;
            string name = this.textBox_name.Text;
            double Bcsp, Lcsp, Bcsp2, Lcsp2;
            List<PointLatLng> rte, rte2;

            this.chart = new plotSARpatternsGMapNET(this.gMapControl1);
            // Matches on the item's display text; renaming an item without its case leaves the
            // switch matching no case.
            switch (this.comboBox_pattern.Text)
            {
                case "Expanding Square":
                    rte = this.chart.WaypointsExpandingSquareSearchPattern(B0, L0, R0, legD1, n);
                    this.chart.plotExpandingSquareSearchPattern(B0, L0, rte, name);
                    this.chart.gpxExpandingSquareSearchPattern(B0, L0, R0, rte, name);
                    break;
                case "Sector":
                    // The CSP comes back through the out values and is passed to plotting and GPX;
                    // the legs count is not used here.
                    rte = this.chart.WaypointsSectorSearchPattern(B0, L0, R0, legD1, out Bcsp, out Lcsp);
                    this.chart.plotSectorSearchPattern(B0, L0, Bcsp, Lcsp, rte, name);
                    this.chart.gpxSectorSearchPattern(B0, L0, R0, Bcsp, Lcsp, rte, name);
                    break;
                case "Parallel 1 SRU":
                    rte = this.chart.ParallelSearchPattern(B0, L0, R0, legD1, legD2, n, "left", out Bcsp, out Lcsp);
                    this.chart.plotParallelSearchPattern1SRU(B0, L0, Bcsp, Lcsp, rte, name);
                    this.chart.gpxParallelSearchPattern1SRU(B0, L0, R0, Bcsp, Lcsp, rte, name);
                    break;
                case "Parallel 2 SRU":
                    // Both routes share every input except the side argument, and each gets its
                    // own CSP.
                    rte = this.chart.ParallelSearchPattern(B0, L0, R0, legD1, legD2, n, "left", out Bcsp, out Lcsp);
                    rte2 = this.chart.ParallelSearchPattern(B0, L0, R0, legD1, legD2, n, "right", out Bcsp2, out Lcsp2);
                    this.chart.plotParallelSearchPattern2SRU(B0, L0, Bcsp, Lcsp, Bcsp2, Lcsp2, rte, rte2, name);
                    this.chart.gpxParallelSearchPattern2SRU(B0, L0, R0, Bcsp, Lcsp, Bcsp2, Lcsp2, rte, rte2, name);
                    break;
                case "Creeping Line":
                    rte = this.chart.CreepingLineSingleunit(B0, L0, R0, legD1, legD2, n);
                    this.chart.plotCreepingLineSingleunit(B0, L0, rte, name);
                    this.chart.gpxCreepingLineSingleunit(B0, L0, R0, rte, name);
                    break;
            }
        }

        private void button_grid_Click(object sender, EventArgs e)
        {
            this.chart.plotGrid(10, System.Drawing.Color.Gray);
        }

        private void button_exportGPX_Click(object sender, EventArgs e)
        {
            // Uses the name box's current text, which may differ from the name given at the last
            // Plot.
            this.chart.exportGPX(this.textBox_name.Text + ".gpx");
        }

        private void button_about_Click(object sender, EventArgs e)
        {
            // A modal form is not disposed on close, so the using block frees it once ShowDialog
            // returns.
            using (About about = new About())
            {
                about.ShowDialog(this);
            }
        }
    }
}
