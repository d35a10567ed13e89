using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORVINOR.Foundation.UI.ToolboxControls;
using LORVINOR.Products.VcConfig;
using Xunit;
using static LORVINOR.Tests.VcConfigJobsTests;
namespace LORVINOR.Tests
{
    public class TmpDiag
    {
        static string Dump(Control c, int depth)
        {
            string s = new string(' ', depth * 2) + c.GetType().Name + " '" + c.Name + "' " + c.Bounds + " vis=" + c.Visible + " dock=" + c.Dock + "\n";
            if (depth < 4) foreach (Control k in c.Controls) s += Dump(k, depth + 1);
            return s;
        }
        [Fact]
        public void Diag()
        {
            string text = "";
            Run(Do(f => VcConfigTests.All(f).OfType<Button>().First(b => b.Text == "Get image").PerformClick(), f => Idle(f) && ResultView(f).Image != null),
                Do(f => { Control p = ResultView(f); text = Dump(p.Parent.Parent, 0); }, f => true));
            File.WriteAllText("/tmp/h9b/diag.txt", text);
        }
    }
}
