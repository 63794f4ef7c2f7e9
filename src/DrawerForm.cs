/*
 * Main window: a left drag on the canvas creates a figure of the kind last chosen, and a right
 * click opens either that figure's popup or the main one. While a drag runs, the figure is drawn
 * straight onto the screen through drawing. At mouse-up, addFigure draws it into the canvas
 * bitmap, builds its hit region, keeps it in _figures and passes it to the list and tree windows.
 * A right click stores the figure under the mouse in _selected, and the copy and delete handlers
 * that follow act on it. After a delete, redraw rebuilds the bitmap from _figures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Drawer
{
    // DrawerForm: the main window. Its canvas's Image holds the finished figures.

    public class DrawerForm : Form
    {
        internal System.Windows.Forms.PictureBox canvas;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuWindow;
        internal System.Windows.Forms.MenuItem menuList;
        internal System.Windows.Forms.MenuItem menuTree;
        internal System.Windows.Forms.MenuItem menuDialog;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Kept in drawing order: redraw paints them in this order, and findFigure searches from
        /// the end.
        /// </summary>
        internal List<Figure> _figures = new List<Figure>();
        private Figure _figure = null;     // the figure being dragged
        /// <summary>
        /// newFigure treats any value it doesn't match, this starting one included, as a Line.
        /// </summary>
        private string _figureType = "Line";
        internal MainPopup _mainPopup;
        internal FigurePopup _figurePopup;
        private Figure _selected = null;   // the figure whose popup was shown
        internal ListForm _listForm;
        internal TreeForm _treeForm;
        internal ModalessDlg _dialog;
        /// <summary>
        /// Both start at 0, so the first line from the dialog begins at the canvas origin.
        /// </summary>
        private int _lastX = 0, _lastY = 0;   // end of the last line added by addNewLine

        public DrawerForm()
        {
            InitializeComponent();

            // The bitmap must exist before redraw runs, because redraw draws into canvas.Image.
            canvas.Image = new Bitmap(canvas.Width, canvas.Height);
            redraw();

            // These come after the canvas exists and take this form, whose handlers (onCopy and
            // onDelete, for instance) they hook up.
            _mainPopup = new MainPopup(this);
            _figurePopup = new FigurePopup(this);
            _listForm = new ListForm(this);
            _treeForm = new TreeForm(this);
            _dialog = new ModalessDlg(this);
        }

        // main menu: the List and Tree windows and the line dialog

        public void onShowList(object sender, EventArgs e) { _listForm.Show(); }
        public void onShowTree(object sender, EventArgs e) { _treeForm.Show(); }
        public void onShowDialog(object sender, EventArgs e) { _dialog.Show(); }

        // kind of the next figure, chosen in MainPopup

        public void onCreatePoint(object sender, EventArgs e) { _figureType = "Point"; }
        public void onCreateLine(object sender, EventArgs e) { _figureType = "Line"; }
        public void onCreateBox(object sender, EventArgs e) { _figureType = "Box"; }
        public void onCreateCircle(object sender, EventArgs e) { _figureType = "Circle"; }
        public void onCreateTv(object sender, EventArgs e) { _figureType = "TV"; }

        private Figure newFigure(int x, int y)
        {
            // Each new figure starts with both points at the press position; later mouse moves
            // shift only its second point.
            switch (_figureType)
            {
                case "Point": return new Point(canvas, Color.Black, x, y);
                case "Box": return new Box(canvas, Color.Black, x, y, x, y);
                case "Circle": return new Circle(canvas, Color.Black, x, y, x, y);
                case "TV": return new TV(canvas, Color.Black, x, y, x, y);
                default: return new Line(canvas, Color.Black, x, y, x, y);
            }
        }

        // draw a finished figure into the bitmap and keep it

        private void addFigure(Figure figure)
        {
            // The popup is set before the figure is kept, so a later right click on it returns
            // FigurePopup through popupAt.
            figure._popup = _figurePopup;
            Graphics g = Graphics.FromImage(canvas.Image);
            figure.draw(g, null);
            g.Dispose();
            // The region is built from the final coordinates; findFigure tests hits against it, so
            // it must be rebuilt whenever a figure moves.
            figure.makeRegion();
            _figures.Add(figure);
            _listForm.addFigure(figure);
            _treeForm.addFigure(figure);
            // Invalidate repaints the screen from the bitmap that now holds the figure.
            canvas.Invalidate();
        }

        // the figure under (x, y), the one drawn last where figures overlap

        private Figure findFigure(int x, int y)
        {
            // Searching from the newest figure means that a line drawn inside an earlier box is
            // the one found.
            for (int i = _figures.Count - 1; i >= 0; i--)
                if (_figures[i]._region.IsVisible(x, y)) return _figures[i];
            return null;
        }

        // the popup of a right click: over a figure its own, with the figure's handles; else MainPopup

        internal Popup popupAt(int x, int y)
        {
            // _selected stays set after the menu opens; onCopy and onDelete act on it.
            _selected = findFigure(x, y);
            if (_selected == null) return _mainPopup;

            // The handles are drawn on the screen, not into the bitmap, so a repaint from the
            // bitmap wipes them out.
            Graphics g = canvas.CreateGraphics();
            _selected.drawDots(g);
            g.Dispose();
            return _selected._popup;
        }

        // the handles go: the canvas is painted again from the bitmap

        private void clearDots()
        {
            foreach (Figure figure in _figures)
            {
                // Refresh repaints the canvas from the bitmap, which erases every handle; the flag
                // is then cleared on each figure.
                if (figure._dotedFlag) canvas.Refresh();
                figure._dotedFlag = false;
            }
        }

        // FigurePopup: copy and delete the selected figure

        public void onCopy(object sender, EventArgs e)
        {
            clearDots();
            // The copy goes through addFigure like any drawn figure, so it also reaches the bitmap
            // and both windows.
            addFigure(_selected.copy());
        }

        public void onDelete(object sender, EventArgs e)
        {
            clearDots();
            // One figure's pixels can't be taken out of the bitmap on their own, so redraw
            // rebuilds it from the figures that remain.
            _figures.Remove(_selected);
            _treeForm.removeFigure(_selected);
            redraw();
        }

        // the bitmap drawn again: white, then the kept figures

        private void redraw()
        {
            Graphics g = Graphics.FromImage(canvas.Image);
            g.Clear(Color.White);
            foreach (Figure figure in _figures)
                figure.draw(g, null);
            g.Dispose();
            canvas.Invalidate();
        }

        // ModalessDlg's OK: a line from where the previous one ended to (x, y)

        public void addNewLine(int x, int y)
        {
            // On the first call the line starts at (0,0); each later line starts where the last
            // one ended.
            addFigure(new Line(canvas, Color.Black, _lastX, _lastY, x, y));
            _lastX = x;
            _lastY = y;
        }

        // canvas mouse events

        public void canvasMouseDown(object sender, MouseEventArgs e)
        {
            // Any press first clears the handles left by an earlier right click.
            clearDots();
            if (e.Button == MouseButtons.Right)
                popupAt(e.X, e.Y).show(canvas, e.Location);
            else if (e.Button == MouseButtons.Left)
                _figure = newFigure(e.X, e.Y);
        }

        public void canvasMouseMove(object sender, MouseEventArgs e)
        {
            // Moves with no drag in progress are ignored.
            if (_figure == null) return;
            Graphics g = canvas.CreateGraphics();
            // drawing erases the previous outline with the bitmap as its texture, then draws the
            // new one at (e.X, e.Y).
            _figure.drawing(g, e.X, e.Y);
            g.Dispose();
        }

        public void canvasMouseUp(object sender, MouseEventArgs e)
        {
            if (_figure == null) return;
            // One last move puts the second point at the release position even if no move event
            // arrived there; the figure is then committed.
            canvasMouseMove(sender, e);
            addFigure(_figure);
            // Clearing _figure ends the drag, so later moves draw nothing.
            _figure = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.canvas = new System.Windows.Forms.PictureBox();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuWindow = new System.Windows.Forms.MenuItem();
            this.menuList = new System.Windows.Forms.MenuItem();
            this.menuTree = new System.Windows.Forms.MenuItem();
            this.menuDialog = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // canvas
            // 
            this.canvas.BackColor = System.Drawing.Color.White;
            this.canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas.Name = "canvas";
            this.canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.canvasMouseDown);
            this.canvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.canvasMouseMove);
            this.canvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.canvasMouseUp);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuWindow });
            // 
            // menuWindow
            // 
            this.menuWindow.Index = 0;
            this.menuWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.menuList, this.menuTree, this.menuDialog });
            this.menuWindow.Text = "Window";
            // 
            // menuList
            // 
            this.menuList.Index = 0;
            this.menuList.Text = "List";
            this.menuList.Click += new System.EventHandler(this.onShowList);
            // 
            // menuTree
            // 
            this.menuTree.Index = 1;
            this.menuTree.Text = "Tree";
            this.menuTree.Click += new System.EventHandler(this.onShowTree);
            // 
            // menuDialog
            // 
            this.menuDialog.Index = 2;
            this.menuDialog.Text = "Line Dialog";
            this.menuDialog.Click += new System.EventHandler(this.onShowDialog);
            // 
            // DrawerForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.canvas);
            this.Menu = this.mainMenu;
            this.Name = "DrawerForm";
            this.Text = "Drawer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
