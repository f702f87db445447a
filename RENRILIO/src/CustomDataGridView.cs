/*
 * A DataGridView subclass that keeps a reference back to its owning tab, a list of root rows and a
 * hashtable.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace RENRILIO
{
    public class CustomDataGridView : DataGridView
    {
        public CustomTabPage m_ParentTab = null;
        public List<CustomDataGridViewRow> M_Roots = new List<CustomDataGridViewRow>();

        public Hashtable m_HashTable = new Hashtable();

        protected override void Dispose(bool disposing)
        {
            // Both collections are emptied before the base control is disposed.
            m_HashTable.Clear();
            M_Roots.Clear();
            
            base.Dispose(disposing);
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
        }
    }
}
