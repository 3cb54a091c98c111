using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RensaVio
{
    /// <summary>
    /// 付随するオブジェクトを持つことが出来るList
    /// </summary>
    public class Class_ListBoxWithObject : ListBox
    {
        /// <summary>
        /// Kept index-aligned with Items; entry N is the object attached to the string at Items[N].
        /// </summary>
        public List<Object> ItemObjects;

        public Class_ListBoxWithObject()
            : base()
        {
            this.ItemObjects = new List<object>();
        }

        /// <summary>
        /// Adds to both lists together so the index pairing between Items and ItemObjects holds.
        /// </summary>
        public void addItem(string inItemStr, object inItemObject)
        {
            this.Items.Add(inItemStr);
            this.ItemObjects.Add(inItemObject);
        }

        /// <summary>
        /// Removes by index from both lists, so the entry at itemIndex goes even with duplicate
        /// strings or duplicate objects.
        /// </summary>
        public void delItem(int itemIndex)
        {
            this.Items.RemoveAt(itemIndex);
            this.ItemObjects.RemoveAt(itemIndex);
        }

    }
}
