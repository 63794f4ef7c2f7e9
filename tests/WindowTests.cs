/*
 * Draws a box and a point, then checks what the list and tree windows show. For the list: its
 * rows, the view modes its buttons switch, row deletion, and hiding or closing. For the tree: kind
 * grouping and closing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drawer.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// A box from (10,20) to (110,70), then a point at (50,60).
        /// </summary>
        static DrawerForm drawBoxAndPoint()
        {
            DrawerForm form = new DrawerForm();
            form.onCreateBox(null, EventArgs.Empty);
            DrawingTests.drag(form, 10, 20, 110, 70);
            form.onCreatePoint(null, EventArgs.Empty);
            DrawingTests.drag(form, 50, 60, 50, 60);
            return form;
        }

        [Fact]
        public void listWindowShowsEachFigureAndKeepsItsRowsWhenHiddenOrClosed()
        {
            DrawerForm form = drawBoxAndPoint();
            ListForm list = form._listForm;
            form.menuList.PerformClick();
            ListView view = list.Controls.OfType<ListView>().Single();
            // The list's buttons, in the order the panel holds them.
            Button[] buttons = list.Controls.OfType<Panel>().Single().Controls.OfType<Button>().ToArray();
            // Each row is its subitem texts joined with spaces.
            Func<string[]> rows = () => view.Items.Cast<ListViewItem>()
                .Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
            // The kind comes first; a point has only two coordinates.
            Assert.Equal(new[] { "Box 10 20 110 70", "Point 50 60" }, rows());

            // Buttons 2, 1 and 0 switch the view to Tile, List and Details.
            list.buttonClicked(buttons[2], EventArgs.Empty);
            Assert.Equal(View.Tile, view.View);
            list.buttonClicked(buttons[1], EventArgs.Empty);
            Assert.Equal(View.List, view.View);
            list.buttonClicked(buttons[0], EventArgs.Empty);
            Assert.Equal(View.Details, view.View);

            view.Items[0].Selected = true;
            // Button 3 removes the selected row; pressed again with nothing selected, it changes
            // nothing.
            list.buttonClicked(buttons[3], EventArgs.Empty);
            Assert.Equal(new[] { "Point 50 60" }, rows());
            list.buttonClicked(buttons[3], EventArgs.Empty);   // nothing selected
            Assert.Equal(new[] { "Point 50 60" }, rows());

            // Button 4 hides the window.
            list.buttonClicked(buttons[4], EventArgs.Empty);
            Assert.False(list.Visible);
            form.menuList.PerformClick();
            Assert.True(list.Visible);
            // After Close, the menu shows the window again with its rows kept, so Close doesn't
            // tear the window down.
            list.Close();
            Assert.False(list.Visible);
            form.menuList.PerformClick();
            Assert.True(list.Visible);
            Assert.Equal(new[] { "Point 50 60" }, rows());
            list.Dispose();
        }

        [Fact]
        public void treeWindowShowsEachFigureUnderItsKindAndKeepsThemWhenClosed()
        {
            DrawerForm form = drawBoxAndPoint();
            TreeForm tree = form._treeForm;
            form.menuTree.PerformClick();
            TreeNode figures = tree.Controls.OfType<TreeView>().Single().Nodes[0];
            Func<string> nodes = () => string.Join(" ", figures.Nodes.Cast<TreeNode>()
                .Select(kind => kind.Text + "(" + string.Join(";", kind.Nodes.Cast<TreeNode>().Select(n => n.Text)) + ")"));
            // Every kind appears in a fixed order, even when it is empty; a point's node reads
            // "50,60".
            Assert.Equal("Point(50,60) Line() Box(10,20,110,70) Circle() TV()", nodes());

            tree.Close();
            Assert.False(tree.Visible);
            form.menuTree.PerformClick();
            Assert.True(tree.Visible);
            // After closing and reopening, the same nodes are shown.
            Assert.Equal("Point(50,60) Line() Box(10,20,110,70) Circle() TV()", nodes());
            tree.Dispose();
        }
    }
}
