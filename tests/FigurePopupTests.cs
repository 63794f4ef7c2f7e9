using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drawer.Tests
{
    public class FigurePopupTests
    {
        /// <summary>
        /// A box from (10,10) to (200,100) with a horizontal line at y 50 inside it, so one point
        /// can lie in both.
        /// </summary>
        static DrawerForm drawBoxAndLineInIt()
        {
            DrawerForm form = new DrawerForm();
            form.onCreateBox(null, EventArgs.Empty);
            DrawingTests.drag(form, 10, 10, 200, 100);
            form.onCreateLine(null, EventArgs.Empty);
            DrawingTests.drag(form, 20, 50, 150, 50);
            return form;
        }

        static string[] treeNodes(DrawerForm form, int kind)
        {
            // The tree's first root holds one child per kind, with lines at index 1 and boxes at
            // index 2.
            TreeNode figures = form._treeForm.Controls.OfType<TreeView>().Single().Nodes[0];
            return figures.Nodes[kind].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void copyAddsTheFigure20RightAnd10DownEverywhere()
        {
            DrawerForm form = drawBoxAndLineInIt();
            Figure line = form._figures[1];

            Popup popup = form.popupAt(60, 52);    // inside the box too: the line, drawn last, is picked
            Assert.Same(form._figurePopup, popup);
            Assert.True(line._dotedFlag);
            // Index 2 comes after Popup's title and separator.
            Assert.Equal(" 복사 ", popup._popupPtr.MenuItems[2].Text);
            popup._popupPtr.MenuItems[2].PerformClick();

            Figure copy = form._figures[2];
            Assert.IsType<Line>(copy);
            // The line (20,50)-(150,50) moved 20 right and 10 down.
            Assert.Equal(new[] { 40, 60, 170, 60 }, new[] { copy.getX1(), copy.getY1(), copy.getX2(), copy.getY2() });
            // (160,60) lies on the copy only, past the end of the original at x 150.
            Assert.True(DrawingTests.black(form, 160, 60));
            Assert.Equal(new[] { "20,50,150,50", "40,60,170,60" }, treeNodes(form, 1));
            // Three rows: the box, the line and the copy.
            Assert.Equal(3, form._listForm.Controls.OfType<ListView>().Single().Items.Count);
            // Clicking copy runs clearDots first, which resets the flag set by popupAt.
            Assert.False(line._dotedFlag);

            // An empty spot gives the main popup.
            Assert.Same(form._mainPopup, form.popupAt(300, 300));
        }

        [Fact]
        public void deleteTakesTheFigureOffTheCanvasAndTheTree()
        {
            DrawerForm form = drawBoxAndLineInIt();
            int boxes = 0;
            Timer closer = new Timer();     // counts and dismisses any message box, so none can hang the test
            closer.Interval = 50;
            closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { boxes++; f.Close(); } };
            closer.Start();

            // (100,90) is inside the box but away from the line at y 50.
            Popup popup = form.popupAt(100, 90);    // the box
            Assert.Equal(" 삭제 ", popup._popupPtr.MenuItems[3].Text);
            popup._popupPtr.MenuItems[3].PerformClick();
            closer.Stop();
            Assert.Equal(0, boxes);

            Assert.IsType<Line>(form._figures.Single());
            // (10,80) is on the box's left edge; it turns white once redraw rebuilds the bitmap,
            // while the line's pixel stays black.
            Assert.False(DrawingTests.black(form, 10, 80));
            Assert.True(DrawingTests.black(form, 100, 50));
            // Boxes are at index 2; the emptied kind node stays in the tree.
            Assert.Empty(treeNodes(form, 2));
            Assert.Equal(new[] { "20,50,150,50" }, treeNodes(form, 1));
        }
    }
}
