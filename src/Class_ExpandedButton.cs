/*
 * A Windows Forms button that carries one extra string, initially empty.
 */
using System.Windows.Forms;

namespace RensaVio
{
    ///拡張したボタン
    internal class Class_ExpandedButton : Button
    {
        public string StringInfo = "";

        public Class_ExpandedButton()
        {
        }
    }
}
