using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using Solnoren.Framework.Model.Enum;
using Solnoren.Framework.Model.Repository;
using Xunit;

namespace Program.Tests.Model
{
    public class RepositoryProgressTests
    {
        // Progress icons drawn one after another in a grid cell, and a click mapped back to its code.
        [Fact]
        public void IconsDrawnInCellAndClickMappedToCode()
        {
            // The icons are loaded from Lib/images/progress under the startup path, in the folder
            // named by the constructor argument ("low").
            string dir = Path.Combine(Application.StartupPath, "Lib", "images", "progress", "low");
            Directory.CreateDirectory(dir);
            // Red stands for SONGDAL_COMPLETE and black for PERMISSION, as the pixel checks below
            // expect.
            using (var red = Filled(Color.Red)) red.Save(Path.Combine(dir, "icon-Circle.png"), ImageFormat.Png);
            using (var black = Filled(Color.Black)) black.Save(Path.Combine(dir, "circle02_bl.gif"), ImageFormat.Gif);
            try
            {
                var progress = new RepositoryProgress("low");
                using (var cell = new Bitmap(60, 20))
                using (var g = Graphics.FromImage(cell))
                {
                    g.Clear(Color.White);
                    var bounds = new Rectangle(0, 0, 60, 20);
                    var e = new RowCellCustomDrawEventArgs(g, bounds);
                    // After each call, bounds holds the 16-wide slot it used, so the third call
                    // leaves it at x = 2 × 17 = 34.
                    progress.setProgress(ref bounds, e, SolnorenConstEnum.SONGDAL_COMPLETE);
                    progress.setProgress(ref bounds, e, SolnorenConstEnum.PERMISSION, "메모");
                    progress.setProgress(ref bounds, e, SolnorenConstEnum.NULL_CONST);

                    // 16-pixel icons centred in the 20-pixel row, one pixel apart: the second starts at 17.
                    Assert.Equal(new Rectangle(34, 0, 16, 20), bounds);
                    // Pixel 16 lies in the one-pixel gap. Row 1 is white because a 16-pixel icon
                    // in a 20-pixel row starts at (20 - 16) / 2 = 2.
                    Assert.Equal((Color.Red.ToArgb(), Color.Black.ToArgb(), Color.White.ToArgb(), Color.White.ToArgb()),
                        (cell.GetPixel(8, 10).ToArgb(), cell.GetPixel(25, 10).ToArgb(), cell.GetPixel(16, 10).ToArgb(), cell.GetPixel(8, 1).ToArgb()));
                }

                // NULL_CONST also counts as an entry.
                Assert.Equal(3, progress.ProgressCount);
                Assert.Equal("송달완료", progress.getAllProgressGbn().Split(',')[0]);
                // A memo is appended to its label after " : ".
                Assert.Equal("허가 : 메모", progress.getAllProgressGbn().Split(',')[1].Trim());
                // Clicks on each icon's own pixels, the last of the second icon included, give its code.
                Assert.Equal("SONGDAL_COMPLETE,PERMISSION,PERMISSION,NULL_CONST", string.Join(",", new[] { 3, 18, 32, 45 }.Select(progress.getProgressGbn)));
            }
            finally
            {
                // The whole Lib folder is removed so these icons cannot reach other tests.
                Directory.Delete(Path.Combine(Application.StartupPath, "Lib"), true);
            }
        }

        private static Bitmap Filled(Color color)
        {
            var icon = new Bitmap(16, 16);
            using (var g = Graphics.FromImage(icon)) g.Clear(color);
            return icon;
        }
    }
}
