using System;
using System.Windows.Forms;

namespace Drawer
{
    // Popup: the base of the right-click menus. The title stands at the menu's top.

    public class Popup
    {
        protected internal ContextMenu _popupPtr;

        public Popup(DrawerForm view, string title)
        {
            _popupPtr = new ContextMenu();

            MenuItem item = new MenuItem(title);
            item.Enabled = false;
            _popupPtr.MenuItems.Add(item);
            _popupPtr.MenuItems.Add("-");
        }

        // show the menu at a point of the canvas

        public void show(Control canvas, System.Drawing.Point point)
        {
            _popupPtr.Show(canvas, point);
        }
    }
}
