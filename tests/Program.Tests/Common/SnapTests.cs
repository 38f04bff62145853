using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using Solnoren.Framework.Common.Util;
using Xunit;

namespace Program.Tests.Common
{
    [Collection("Screen")]
    public class SnapTests
    {
        // Floating panels snap to each other and to the main form, the touching edges
        // are outlined in green, and the panels snapped to the form follow it when it is dragged.
        [Fact]
        public void FloatingPanelsSnapAndFollowTheMainForm()
        {
            using (var main = new Form { StartPosition = FormStartPosition.Manual, FormBorderStyle = FormBorderStyle.None, Location = new Point(100, 100), Size = new Size(300, 200) })
            {
                main.Show();
                var manager = new DockManager(main);
                DockPanel a = Float(manager, new Point(700, 0), new Size(100, 200)), b = Float(manager, new Point(0, 500), new Size(300, 100));
                DockPanel c = Float(manager, new Point(700, 400), new Size(100, 100));
                // Panels already floating take part from their first move (the drag raises EndDocking).
                using (a.FloatForm)
                using (b.FloatForm)
                using (c.FloatForm)
                using (var helper = new SnapHighlightHelper(main, manager))
                {
                    a.FloatLocation = new Point(400, 100);
                    b.FloatLocation = new Point(400, 300);
                    // a touches the form with its left edge and b with its bottom edge (b with its top edge).
                    Assert.Equal("left bottom|top", Outlined(a) + "|" + Outlined(b));
                    b.FloatLocation = new Point(100, 300);
                    Assert.Equal("left|top", Outlined(a) + "|" + Outlined(b));
                    // c touches only a, with its left edge.
                    c.FloatLocation = new Point(500, 100);
                    Assert.Equal(("left", "left right"), (Outlined(c), Outlined(a)));
                    // Docked, c leaves the snapping, and a's edge against it goes.
                    c.Dock = DockingStyle.Right;
                    Assert.Equal("left", Outlined(a));

                    // A move without a mouse-down (by code or keyboard) counts from where the form stood.
                    main.Location = new Point(105, 95);
                    helper.NonClientMouseDown();
                    main.Location = new Point(110, 90);
                    main.Location = new Point(130, 80);
                    helper.NonClientMouseUp();
                    Assert.Equal((new Point(430, 80), new Point(130, 280), new Point(500, 100)), (a.FloatLocation, b.FloatLocation, c.FloatLocation));
                    Assert.Equal("left|top", Outlined(a) + "|" + Outlined(b));
                }
            }
        }

        static DockPanel Float(DockManager manager, Point at, Size size)
        {
            var panel = manager.AddPanel(DockingStyle.Float);
            panel.FloatLocation = at;
            panel.FloatForm.Size = size;
            return panel;
        }

        /// <summary>The edges the panel paints green.</summary>
        static string Outlined(DockPanel panel)
        {
            using (var bitmap = new Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, panel.Size));
                int w = panel.Width, h = panel.Height;
                var edges = new[] { ("left", 1, h / 2), ("right", w - 2, h / 2), ("top", w / 2, 1), ("bottom", w / 2, h - 2) };
                return string.Join(" ", edges.Where(e => bitmap.GetPixel(e.Item2, e.Item3).ToArgb() == Color.Green.ToArgb()).Select(e => e.Item1));
            }
        }
    }
}
