/*
 * Checks in a real form that the tree view raises its Paint event when redrawn and still raises
 * Resize when its docked size changes.
 */
using System.Drawing;
using System.Windows.Forms;
using NewControls;
using Xunit;

namespace JetControls.Tests
{
    public class TreeViewWithPaintTests
    {
        [Fact]
        public void PaintsThroughItsPaintEventAndKeepsResizeEvents()
        {
            using (var form = new Form { ClientSize = new Size(200, 150) })
            {
                var tree = new TreeViewWithPaint { Dock = DockStyle.Fill };
                tree.Nodes.Add("Controller").Nodes.Add("Axis 1");
                int painted = 0, resized = 0;
                tree.Paint += (s, e) => painted++;
                tree.Resize += (s, e) => resized++;
                form.Controls.Add(tree);
                form.Show();
                form.ClientSize = new Size(300, 200);
                // Invalidate, Update and DoEvents force a repaint and let queued messages,
                // including the resize, be handled before the counts are checked.
                tree.Invalidate();
                tree.Update();
                Application.DoEvents();

                Assert.True(painted > 0);
                Assert.True(resized > 0);
            }
        }
    }
}
