using Autodesk.Revit.UI;

namespace TelvoTor.Revit.MenuBuilder.Ribbon
{
    /// <summary>Makes the items that an add-in hands to its MenuBuilder.</summary>
    public class Menu
    {
        private readonly MenuBuilder _menuBuilder;

        public Menu(MenuBuilder menuBuilder)
        {
            _menuBuilder = menuBuilder;
        }

        /// <summary>A button named after its command class.</summary>
        public IMenuItem CreatePushItem<T>() where T : IExternalCommand => CreatePushItem<T>(typeof(T).Name);

        public IMenuItem CreatePushItem<T>(string name) where T : IExternalCommand =>
            new PushMenuItem { Name = name, CommandType = typeof(T) };

        public IMenuItem CreateStackMenuItem(StackMenuItem item) => item;

        public IMenuItem CreateSplitMenuItem(SplitMenuItem item) => item;

        public IMenuItem CreateSeparator() => new SeparatorMenuItem();
    }
}
