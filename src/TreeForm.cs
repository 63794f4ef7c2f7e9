/*
 * A top-most window shows figures as a tree. It has a single "Figures" root with one child per
 * kind, and under each kind one node per figure labelled by its coordinates. addFigure and
 * removeFigure build the label the same way, so removal finds a node only while the figure's
 * coordinates match those it was added with. Closing is turned into hiding.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Drawer
{
    // TreeForm for TreeView frame 

    public class TreeForm : Form
    {
        private DrawerForm form; // Form
        private System.Windows.Forms.TreeView treeView;
        private System.ComponentModel.IContainer components = null;

        // Constrictor

        public TreeForm(DrawerForm form)
        {
            this.form = form;
            this.InitializeComponent();

            // initialize

            treeView.Dock = DockStyle.Fill;
            TopMost = true;

            // add figure nodes

            treeView.Nodes.Add("Figures");
            // Child order fixes the indexes used by addFigure and removeFigure: 0 Point, 1 Line, 2
            // Box, 3 Circle, 4 TV.
            treeView.Nodes[0].Nodes.Add("Point");
            treeView.Nodes[0].Nodes.Add("Line");
            treeView.Nodes[0].Nodes.Add("Box");
            treeView.Nodes[0].Nodes.Add("Circle");
            treeView.Nodes[0].Nodes.Add("TV");
        }

        public void addFigure(Figure figure)
        {
            TreeNodeCollection figureNodes = null;

            // figure node's info

            if (figure is Point) figureNodes = treeView.Nodes[0].Nodes[0].Nodes;
            if (figure is Line)  figureNodes = treeView.Nodes[0].Nodes[1].Nodes;
            if (figure is Box)   figureNodes = treeView.Nodes[0].Nodes[2].Nodes;
            if (figure is Circle)  figureNodes = treeView.Nodes[0].Nodes[3].Nodes;
            if (figure is TV)   figureNodes = treeView.Nodes[0].Nodes[4].Nodes;

            // string.Concat -> + point를 ,로 표시 

            string figureInfo = "" + figure.getX1() + "," + figure.getY1();
            // The label holds four numbers only when x2 and y2 are both positive. Example: (5,
            // 6)-(7, 8) gives "5,6,7,8", while an end point with x2 0 leaves just "5,6".
            if (figure.getX2() > 0 && figure.getY2() > 0)
                figureInfo = "" + figure.getX1() + "," + figure.getY1() + "," + figure.getX2() + "," + figure.getY2();

            // every node

            TreeNode node = figureNodes.Add(figureInfo, figureInfo);
            node.Text = figureInfo;

        }

        // 도형을 TreeView로 지우기 

        public void removeFigure(Figure figure)
        {
            TreeNodeCollection figureNodes = null;

            if (figure is Point) figureNodes = treeView.Nodes[0].Nodes[0].Nodes;
            if (figure is Line)  figureNodes = treeView.Nodes[0].Nodes[1].Nodes;
            if (figure is Box)   figureNodes = treeView.Nodes[0].Nodes[2].Nodes;
            if (figure is Circle)  figureNodes = treeView.Nodes[0].Nodes[3].Nodes;
            if (figure is TV)   figureNodes = treeView.Nodes[0].Nodes[4].Nodes;

            string figureInfo = "" + figure.getX1() + "," + figure.getY1();
            if (figure.getX2() > 0 && figure.getY2() > 0)
                figureInfo = "" + figure.getX1() + "," + figure.getY1() + "," + figure.getX2() + "," + figure.getY2();

            // find nodes: only under the figure's own kind

            TreeNode[] nodeToRemove = figureNodes.Find(figureInfo, false);

            // foreach -> nodeToRemove의 첫 도형의 노드만 지움: 같은 좌표의 다른 도형은 남음

            foreach(TreeNode node in nodeToRemove)
            {
                // With no match the array is empty and the tree stays unchanged.
                figureNodes.Remove(node);
                break;
            } 
        }

        private void TreeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled so the tree and its nodes survive; the window is only hidden.
            e.Cancel = true;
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
            this.treeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.Location = new System.Drawing.Point(3, 2);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(282, 262);
            this.treeView.TabIndex = 0;
            // 
            // TreeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.treeView);
            this.Name = "TreeForm";
            this.Text = "TreeForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TreeForm_FormClosing);
            this.ResumeLayout(false);
        }
    } 
}
