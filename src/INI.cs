/*
 * Holds parsed INI data in simple containers. IniItem is one key/value pair, IniSection is an
 * ArrayList of items, and IniSectionCollection is an ArrayList of sections. The typed Add and
 * indexer members use new, so they only hide the base members. Code that holds an ArrayList
 * reference can still store any object in these lists.
 */
namespace RensaVio
{
    public class IniItem
    {
        private string _Key;
        private string _Value;
        /// <summary>
        /// Values go through the properties, and null keys or values are accepted.
        /// </summary>
        public IniItem(string key, string value)
        {
            Key = key;
            Value = value;
        }
        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
    public class IniSection : System.Collections.ArrayList
    {
        /// <summary>
        /// Returns the index where the item was placed, for example 0 for the first item.
        /// </summary>
        public new int Add(IniItem value)
        {
            return base.Add(value);
        }
        public new IniItem this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if a non-IniItem was stored through the
                // base ArrayList.
                return (IniItem)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }
    public class IniSectionCollection : System.Collections.ArrayList
    {
        public new int Add(IniSection value)
        {
            return base.Add(value);
        }
        public new IniSection this[int index]
        {
            get
            {
                // The cast throws if a non-IniSection element was stored through the base
                // ArrayList.
                return (IniSection)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }
}
