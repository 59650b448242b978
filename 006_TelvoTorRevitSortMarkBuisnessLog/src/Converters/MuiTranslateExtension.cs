/*
 * A XAML markup extension that gives back a localized string at the point the markup is evaluated.
 * It looks up Key through Localization.GetString and adds Postfix to the end. Key and DefaultValue
 * can be set through the two-argument constructor or as named properties.
 */
using Ac.Mui;
using System;
using System.Windows.Markup;

namespace TelvoTor.Revit.SortMark.BuisnessLogic.Converters
{
    public class MuiTranslateExtension : MarkupExtension
    {
        public MuiTranslateExtension() { }

        public MuiTranslateExtension(string key, string defaultValue)
        {
            _key = key;
            _defaultValue = defaultValue;
        }

        private string _key;
        /// <summary>
        /// ConstructorArgument links this property to the constructor parameter of the same name
        /// for XAML serialization.
        /// </summary>
        [ConstructorArgument("key")]
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        private string _defaultValue;
        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                _defaultValue = value;
            }
        }

        /// <summary>
        /// Starts as empty, so the translation comes back unchanged when no postfix is set.
        /// </summary>
        private string _postfix = "";
        [ConstructorArgument("postfix")]
        public string Postfix
        {
            get
            {
                return _postfix;
            }
            set
            {
                _postfix = value;
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null DefaultValue selects the one-argument GetString overload. With key "Title",
            // default "Sort" and postfix ":", the result is GetString("Title", "Sort") followed by
            // ":".
            if (_defaultValue != null)
                return Localization.GetString(_key, _defaultValue) + _postfix;

            return Localization.GetString(_key) + _postfix;
        }
    }
}
