/*
 * Supplies a description attribute whose Description text is built on each read from a lookup key,
 * a default value and surrounding strings.
 */
using System.ComponentModel;

namespace TelvoTor.SplitExtentions.HelperClasses
{
   /// <summary>
   /// Класс содержит логику для локализации отображаемых значений в меню/свойствах элементов.
   /// </summary>
   public class LocalizedAttributeSplitExtensions : DescriptionAttribute
   {
      private string _defaultValue;
      private string _postfix;
      private string _prefix;

      /// <summary>
      /// The base class keeps displayNameKey as DescriptionValue, which is later used as the lookup
      /// key.
      /// </summary>
      public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix, string postfix) :
           base(displayNameKey)
      {
         _defaultValue = defaultValue;
         _prefix = prefix;
         _postfix = postfix;
      }

      /// <summary>
      /// Empty prefix and postfix add nothing around the text.
      /// </summary>
      public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue) :
           this(displayNameKey, defaultValue, "", "")
      {
      }

      public override string Description
      {
         // Rebuilt on every read from the lookup result.
         get { return _prefix + Ac.Mui.Localization.GetString(DescriptionValue, _defaultValue) + _postfix; }
      }
   }
}
