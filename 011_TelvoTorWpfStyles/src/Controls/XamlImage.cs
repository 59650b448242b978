using System.Windows.Controls;

namespace TelvoTor.Wpf.Styles.Controls
{
   /// <summary>An icon drawn in XAML: the icon is the control's template.</summary>
   public class XamlImage : Control
   {
   }
}
