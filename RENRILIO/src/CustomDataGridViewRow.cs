/*
 * Grid rows that form a tree: each row can point to a parent, a list of children and a top-level
 * root, and the root also holds lists of bit rows and UTC rows. Whether a row should be shown
 * depends on its Tag. CheckChildVisibility reads that flag from each child. It stores how many
 * children are visible and marks which visible child comes last, using the child's first cell.
 */
using System.Collections.Generic;

using System.Windows.Forms;

namespace RENRILIO
{
    public class CustomDataGridViewRow : DataGridViewRow
    {
        /// <summary>
        /// The row object to which this child is attached
        /// </summary>
        private CustomDataGridViewRow parent = null;
        /// <summary>
        /// A list of rows which is attached to this node.
        /// </summary>
        private List<CustomDataGridViewRow> children = null;
        /// <summary>
        /// The row object to which this child is attached at the highest layer
        /// </summary>
        private CustomDataGridViewRow root = null;
        /// <summary>
        /// A list of the bit rows from the root. Stored at the root for ease of access.
        /// </summary>
        private List<CustomDataGridViewRow> bitRows = null;
        /// <summary>
        /// A list of the UTC rows from the root. Stored at the root for ease of access.
        /// </summary>
        private List<CustomDataGridViewRow> utcRows = null;

        /// <summary>
        /// Whether or not the row has been expanded.
        /// </summary>
        private bool isExpanded = false;

        private bool isRoot = false;

        /// <summary>
        /// How many visible children are there.
        /// </summary>
        public int M_NumVisibleChildren;

        public CustomDataGridViewRow M_Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public List<CustomDataGridViewRow> M_Children
        {
            get { return children; }
            set { children = value; }
        }

        public CustomDataGridViewRow M_Root
        {
            get { return root; }
            set { root = value; }
        }

        public List<CustomDataGridViewRow> M_BitRows
        {
            get { return bitRows; }
            set { bitRows = value; }
        }

        public List<CustomDataGridViewRow> M_UTCRows
        {
            get { return utcRows; }
            set { utcRows = value; }
        }

        public bool M_IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; }
        }

        public bool M_IsRoot
        {
            get { return isRoot; }
            set { isRoot = value; }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

        }

        /// <summary>
        /// Backing value for M_bShowMe. The getter overwrites it, so a value assigned through the
        /// setter is kept only while Tag is exactly an IECGOOSEDataMember.
        /// </summary>
        private bool m_bShowMe = true;

        public bool M_bShowMe
        {
            get
            {
                // The getter picks the result by the exact runtime type, so subclasses do not
                // match. A null Tag gives true. An IECGOOSEInfoMember gives its M_bShowMyRow. An
                // IECGOOSEDataMember keeps the last stored value, and any other type gives true.
                if (Tag != null)
                {
                    if (Tag.GetType() == typeof(IECGOOSEInfoMember))
                    {
                        IECGOOSEInfoMember MyInfoValue = (IECGOOSEInfoMember)Tag;
                        m_bShowMe = MyInfoValue.M_bShowMyRow;
                    }
                    else if (Tag.GetType() != typeof(IECGOOSEDataMember))
                    {
                        m_bShowMe = true;
                    }
                }
                else
                {
                    m_bShowMe = true;
                }

                return m_bShowMe;
            }

            set
            {
                m_bShowMe = value;
            }
        }

        public string TabName
        {
            get
            {
                // Returns an empty string when the row is not in a grid or the grid has no parent
                // tab. The cast throws InvalidCastException if the row sits in a grid that is not
                // a CustomDataGridView.
                if (DataGridView != null)
                {
                    if (((CustomDataGridView)DataGridView).m_ParentTab != null)
                    {
                        return ((CustomDataGridView)DataGridView).m_ParentTab.Name;
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Walks the children from last to first, so the first visible child met is the last
        /// visible one in list order. For children A (shown), B (hidden) and C (shown), C is
        /// flagged as last and A is not, giving a count of 2. B's flag is left as it was. Each
        /// visible child's Cells[0] must be a treeCell, or the cast throws.
        /// </summary>
        public void CheckChildVisibility()
        {
            int numVisibleChilds = 0;
            bool bLastValueCheck = false;
            // With no child list the count stays 0 and no flags are touched.
            if (M_Children != null)
            {
                for (int i = M_Children.Count - 1; i >= 0; i--)
                {
                    if (M_Children[i].M_bShowMe)
                    {
                        numVisibleChilds++;
                        if (!bLastValueCheck)
                        {
                            ((treeCell)M_Children[i].Cells[0]).M_IsLastChild = true;
                            bLastValueCheck = true;
                        }
                        else
                        {
                            ((treeCell)M_Children[i].Cells[0]).M_IsLastChild = false;
                        }
                    }
                }
            }
            // Overwritten on every call, so it reflects the children's state only as of the last
            // call.
            M_NumVisibleChildren = numVisibleChilds;
        }
    }
}
