/*
 * Builds the shape-choice popup menu for a DrawerForm, passing " 종류 " to the Popup base. It adds
 * five items, and each click calls the form's onCreatePoint, onCreateLine, onCreateBox,
 * onCreateCircle or onCreateTv. Items appear in _popupPtr in the order they are added.
 */
using System;
using System.Windows.Forms;

namespace Drawer
{
	/// <summary>
	/// MainPopup.
	/// </summary>

    // Popup를 상속받음 

	class MainPopup:Popup
	{
        // MainPopup
		public MainPopup(DrawerForm view):base(view, " 종류 ")
		{
            // One variable is reused; each new MenuItem gets its own Click handler before it is
            // added.
            MenuItem item;
                        
            item = new MenuItem(" 점 ");
            item.Click += new EventHandler(view.onCreatePoint);
            _popupPtr.MenuItems.Add(item);
                        
            item = new MenuItem(" 선 ");
            item.Click += new EventHandler(view.onCreateLine);
            _popupPtr.MenuItems.Add(item);                       
            
            item = new MenuItem(" 사각형 ");
            item.Click += new EventHandler(view.onCreateBox);
            _popupPtr.MenuItems.Add(item);                        
            
            item = new MenuItem(" 원 ");
            item.Click += new EventHandler(view.onCreateCircle);
            _popupPtr.MenuItems.Add(item);                        
            
            item = new MenuItem(" TV ");
            item.Click += new EventHandler(view.onCreateTv);
            _popupPtr.MenuItems.Add(item);
		}
	}
}
