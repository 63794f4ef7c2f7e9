/*
 * A top-most window lists figures in a ListView, one row per figure with its kind and coordinates.
 * Buttons switch the view mode, delete the selected row or hide the window. Rows are added only
 * through addFigure, and the delete here removes the row from the list without touching form. Load
 * and close both hide the window instead of destroying it, so the same instance and its rows can
 * be shown again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Drawer
{
    // ListForm for TextBox frame 

    public class ListForm : Form
    { 
        private DrawerForm form; // Form

        // ListView and buttons

        private System.Windows.Forms.Button[] button = new Button[5];
        private System.Windows.Forms.ListView listView;
        /// <summary>
        /// Holds the selection captured by itemSelected; it is null until something is selected and
        /// is reset after a delete.
        /// </summary>
        private ListView.SelectedListViewItemCollection selectedItem = null;
        private System.ComponentModel.IContainer components = null;

        // Constrictor

        public ListForm(DrawerForm form) 
        {
            this.form = form;  
            this.InitializeComponent();

            // Docking is set after InitializeComponent, so it overrides the designer's fixed
            // location and size for the list.
            listView.Parent = this;
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.MultiSelect = false;
            listView.SelectedIndexChanged += new EventHandler(this.itemSelected);

            this.TopMost = true;
            // These bounds replace the designer's ClientSize.
            this.SetBounds(100, 100, 370, 400);

            // listView's columns

            listView.Columns.Add("Shape", 70, HorizontalAlignment.Center);
            listView.Columns.Add("x1", 70, HorizontalAlignment.Center);
            listView.Columns.Add("y1", 70, HorizontalAlignment.Center);
            listView.Columns.Add("x2", 70, HorizontalAlignment.Center);
            listView.Columns.Add("y2", 70, HorizontalAlignment.Center);

            // buttons in ListFrom

            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Parent = this;
            
            string[] buttonText = { "Detail", "List", "Tile", "Delete", "Cancle" };
            for (int i = 0; i < buttonText.Length; i++)
            {
                button[i] = new Button();
                button[i].Text = buttonText[i];
                // Buttons are 55 wide and spaced 55 apart from x 10, so they sit edge to edge.
                // Example: index 3 (Delete) spans 175 to 230.
                button[i].SetBounds(10 + 55 * i, 20, 55, 40);
                button[i].Click += new EventHandler(buttonClicked);
                buttons.Controls.Add(button[i]);
            }
            
        }

        // item selected

        public void itemSelected(object sender, EventArgs ea)
        {
            selectedItem = listView.SelectedItems;
        }

        // button clicked

        public void buttonClicked(object sender, EventArgs ea)
        {
            Button buttonSender = (Button)sender;
            string text = buttonSender.Text;

            // View button action

            if (text.Equals("Detail")) listView.View = View.Details;
            if (text.Equals("List")) listView.View = View.List;
            if (text.Equals("Tile")) listView.View = View.Tile;

            // Delete, Cancle buttons action in ListForm

            if (buttonSender == button[3]) // Delete button
            {
                if (selectedItem != null)
                {
                    // MultiSelect is off, so this loop sees at most one row.
                    foreach(ListViewItem item in selectedItem)
                        listView.Items.Remove(item);
                    selectedItem = null;
                }
            }
            if (buttonSender == button[4]) // Cancle button
            {
                // The window is hidden rather than closed, so its rows are kept.
                Hide(); 
            }
        }

        // add figures in ListView

        public void addFigure(Figure figure)
        {
            ListViewItem figureItem = null;

            // The label is chosen by runtime type. Point here resolves to this namespace's figure
            // class, not System.Drawing.Point.
            if (figure is Line) figureItem = new ListViewItem("Line");
            if (figure is Point) figureItem = new ListViewItem("Point");
            if (figure is Box) figureItem = new ListViewItem("Box");
            if (figure is Circle) figureItem = new ListViewItem("Circle");
            if (figure is TV) figureItem = new ListViewItem("TV");

            // add listView items
                    
            listView.Items.Add(figureItem);
            // Coordinates are turned into text by concatenation with an empty string; sub-items
            // fill the x1 and y1 columns in order.
            figureItem.SubItems.Add("" + figure.getX1());
            figureItem.SubItems.Add("" + figure.getY1());

            // A Point has one coordinate pair, so its row stops after y1 and the x2 and y2 columns
            // stay blank.
            if (figure is Point) return;

            figureItem.SubItems.Add("" + figure.getX2());
            figureItem.SubItems.Add("" + figure.getY2());

        }

        /**
          *   events in designer
          *   Load()
          *   FormClosing()
          *   FormClosed()
         **/

        private void ListForm_Load(object sender, EventArgs e)
        {
            // Hiding on Load keeps the window out of sight when it is first shown.
            Hide();
        }

        private void ListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its rows alive; the window is only hidden.
            e.Cancel = true;
            Hide();
        }

        private void ListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Hide();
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
            this.listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Location = new System.Drawing.Point(5, 8);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(274, 198);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // ListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.listView);
            this.Name = "ListForm";
            this.Text = "ListForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ListForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ListForm_FormClosed);
            this.Load += new System.EventHandler(this.ListForm_Load);
            this.ResumeLayout(false);
        }
    }
} 
