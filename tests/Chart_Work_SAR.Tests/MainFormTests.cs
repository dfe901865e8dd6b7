using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Chart_Work_SAR;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The main window's buttons, pressed as a user would, with the files written to a folder of the test's own
/// </summary>
public class MainFormTests : IDisposable
{
    private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    public MainFormTests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    private static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    private static void Click(Form form, string name)
    {
        // A form that is not shown ignores PerformClick, so the click is raised directly.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(Find<Button>(form, name), new object[] { EventArgs.Empty });
    }

    [Fact]
    public void StartsOfflineAndButtonsPlotEachPatternDrawTheGridExportAndChangeTheMapType()
    {
        using (MainForm form = new MainForm())
        {
            // The start, with the proxy's test request refused: the map starts offline
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            GMaps.Instance.Mode = AccessMode.ServerAndCache;
            try
            {
                typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { EventArgs.Empty });
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            Assert.Equal(AccessMode.CacheOnly, GMaps.Instance.Mode);

            Find<TextBox>(form, "textBox_name").Text = Path.Combine(dir, "T");
            GMapControl map = Find<GMapControl>(form, "gMapControl1");
            // pattern, its file and the overlays it draws: the routes, then one a marker
            string[] files = { "T SS 2.gpx", "T VS 2.gpx", "T PS_PM 2.gpx", "T PS_PM 2.gpx", "T CS 2.gpx" };
            int[] overlays = { 2, 3, 3, 5, 2 };
            for (int i = 0; i < files.Length; i++)
            {
                Find<ComboBox>(form, "comboBox_pattern").SelectedIndex = i;
                Click(form, "button_plot");
                Assert.Equal(overlays[i], map.Overlays.Count);
                Assert.True(File.Exists(Path.Combine(dir, files[i])));
                File.Delete(Path.Combine(dir, files[i]));
            }

            Click(form, "button_grid");
            Assert.Equal(2 + 19 + 37, map.Overlays.Count);

            Click(form, "button_exportGPX");
            Assert.True(File.Exists(Path.Combine(dir, "T.gpx")));

            Find<ComboBox>(form, "comboBox_mapType").Text = "Open Sea Map";
            Assert.Same(OpenSeaMapHybridProvider.Instance, map.MapProvider);
        }
    }
}
