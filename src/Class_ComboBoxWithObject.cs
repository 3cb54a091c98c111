/*
 * Keeps a combo box's display strings and a parallel list of attached objects in step, so entry i
 * in Items pairs with entry i in ItemObjects.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace RensaVio
{
	/// <summary>
	/// Class_ComboBoxWithObject の概要の説明です。
	/// </summary>
	public class Class_ComboBoxWithObject : ComboBox
	{
		public List<object> ItemObjects;
		/// <summary>
		/// この使用方法のメソッドまたはコンストラクタに対し正当な準パラメータの
		/// 組を定義するコンストラクタです。
		/// </summary>
		public Class_ComboBoxWithObject()
		{
			ItemObjects = new List<object>();
		}

		public void addItem (string inItemStr,object inItemObject)
			{
				this.Items.Add(inItemStr);
				ItemObjects.Add(inItemObject);
			}

		/// <summary>
		/// The index must be valid for both lists; removing from only one would shift every later
		/// pairing.
		/// </summary>
		public void delItem (int itemIndex)
			{
				this.Items.RemoveAt(itemIndex);
				ItemObjects.RemoveAt(itemIndex);
			}
	}
}
