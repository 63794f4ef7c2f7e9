/*
 * Drives ModalessDlg through its controls, found by name. The tests check that each OK adds a line
 * chained from the end of the previous one, that the dialog survives being hidden or closed, and
 * that bad input adds nothing.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Drawer.Tests
{
    public class LineDialogTests
    {
        /// <summary>
        /// Fills the X and Y boxes, then clicks OK.
        /// </summary>
        static void ok(ModalessDlg dialog, string x, string y)
        {
            dialog.Controls["textX"].Text = x;
            dialog.Controls["textY"].Text = y;
            ((Button)dialog.Controls["okButton"]).PerformClick();
        }

        static int[] lastLine(DrawerForm form)
        {
            // The newest figure is the last in _figures.
            Figure line = form._figures[form._figures.Count - 1];
            return new[] { line.getX1(), line.getY1(), line.getX2(), line.getY2() };
        }

        [Fact]
        public void eachOkAddsALineFromTheEndOfTheLastOne()
        {
            DrawerForm form = new DrawerForm();
            form.menuDialog.PerformClick();
            ModalessDlg dialog = form._dialog;

            ok(dialog, "100", "50");
            // The first line starts at (0,0), the form's initial end point.
            Assert.Equal(new[] { 0, 0, 100, 50 }, lastLine(form));
            ok(dialog, "200", "80");
            Assert.Equal(new[] { 100, 50, 200, 80 }, lastLine(form));
            // OK leaves the dialog open, so several lines can be added in a row.
            Assert.True(dialog.Visible);
            // (150,65) is the midpoint of (100,50)-(200,80).
            Assert.True(DrawingTests.black(form, 150, 65));
            Assert.Equal(2, form._listForm.Controls.OfType<ListView>().Single().Items.Count);

            ((Button)dialog.Controls["cancelButton"]).PerformClick();
            // Cancel hides the dialog.
            Assert.False(dialog.Visible);
            form.menuDialog.PerformClick();
            dialog.Close();
            form.menuDialog.PerformClick();
            ok(dialog, "300", "20");
            // After Close and showing it again, the chain continues from (200,80), because the
            // form keeps the last end point.
            Assert.Equal(new[] { 200, 80, 300, 20 }, lastLine(form));
            dialog.Dispose();
        }

        [Fact]
        public void anEmptyOrNonNumericBoxAddsNothing()
        {
            DrawerForm form = new DrawerForm();
            form.menuDialog.PerformClick();
            // One box empty, then one not a number; neither adds a figure.
            ok(form._dialog, "100", "");
            ok(form._dialog, "abc", "50");
            Assert.Empty(form._figures);
            form._dialog.Dispose();
        }
    }
}
