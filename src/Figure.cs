using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drawer
{
    // 모든 도형의 base class

    [Serializable]
    public abstract class Figure
    {
        // handle size of drawDots
        protected const int DOTSIZE = 6;

        protected internal PictureBox _view;
        protected internal Color _color;
        protected internal Popup _popup;
        protected internal bool _dotedFlag = false;
        protected internal Region _region;

        public Figure(PictureBox view, Color color)
        {
            _view = view;
            _color = color;
        }

        public abstract void draw(Graphics g, Pen p);
        public abstract void drawDots(Graphics g);
        public abstract void drawing(Graphics g, int newX, int newY);
        public abstract void move(int dx, int dy);
        public abstract void makeRegion();
        public abstract Figure copy();

        public abstract int getX1();
        public abstract int getY1();

        // A figure with one point has no second one: 0 keeps it out of TreeForm's "x1,y1,x2,y2".

        public virtual int getX2()
        {
            return 0;
        }

        public virtual int getY2()
        {
            return 0;
        }
    }
}
