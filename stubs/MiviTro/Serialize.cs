// Plain stand-in for the MiviTro CAD library (MiviTro.Serialize): the dictionary of translated user texts.
using System.Collections.Generic;

namespace MiviTro.Serialize
{
    /// <summary>
    /// Translated texts by key. A key with no translation gives the key itself, so the English text
    /// shows when no language file is loaded.
    /// </summary>
    public partial class GlobalizedDictionary
    {
        static readonly GlobalizedDictionary mDictionary = new GlobalizedDictionary();
        readonly Dictionary<string, string> mTexts = new Dictionary<string, string>();

        public static GlobalizedDictionary Dictionary { get { return mDictionary; } }

        public string this[string key]
        {
            get { return key != null && mTexts.TryGetValue(key, out string xText) ? xText : key; }
            set { mTexts[key] = value; }
        }
    }
}

namespace MiviTro.Serialize
{
    /// <summary>The base of the library's objects that can be shown in a property grid and saved.</summary>
    public partial class BaseObject
    {
    }

    /// <summary>A property-grid category whose name is looked up in the dictionary of translated texts.</summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public partial class GlobalizedCategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        public GlobalizedCategoryAttribute(string category) : base(category) { }

        protected override string GetLocalizedString(string value) { return GlobalizedDictionary.Dictionary[value]; }
    }

    /// <summary>A property's shown name, looked up in the dictionary of translated texts.</summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public partial class GlobalizedDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public GlobalizedDisplayNameAttribute(string displayName) : base(displayName) { }

        public override string DisplayName { get { return GlobalizedDictionary.Dictionary[DisplayNameValue]; } }
    }

    /// <summary>A property's description, looked up in the dictionary of translated texts.</summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    public partial class GlobalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        public GlobalizedDescriptionAttribute(string description) : base(description) { }

        public override string Description { get { return GlobalizedDictionary.Dictionary[DescriptionValue]; } }
    }
}
