using System;
using System.Windows.Forms;

namespace Drawer
{
	/// <summary>
	/// FigurePopup: the popup of a figure under the mouse.
	/// </summary>

    // Popup를 상속받음 

	class FigurePopup:Popup
	{
		public FigurePopup(DrawerForm view):base(view, " 도형 ")
		{
            MenuItem item;

            item = new MenuItem(" 복사 ");
            item.Click += new EventHandler(view.onCopy);
            _popupPtr.MenuItems.Add(item);

            item = new MenuItem(" 삭제 ");
            item.Click += new EventHandler(view.onDelete);
            _popupPtr.MenuItems.Add(item);
		}
	}
}
