using System;
using System.Windows.Forms;
using System.Drawing;
using RENRILIO;
using System.Drawing.Drawing2D;

namespace RENRILIO
{
    /// <summary>
    /// this class allows us to display the IECGOOSE datatree displayed in the RENRILIO app 
    /// suitable for displaying in a datagridview in with columns
    /// </summary>
    public class treeCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Each tree level indents the text and icon by this many pixels, so a row at level 2
        /// starts 30 pixels in.
        /// </summary>
        private const int M_PaddingPerLevel = 15;

        private const int spacer = 2;

        private int M_Padding;

        public bool M_IsLastChild;

        public string m_ImageName;

        public int M_Level;

        public Rectangle M_IconRect;

        private System.Drawing.Color NotVerifiedColor = Color.Black;

        private System.Drawing.Color VerifiedColor = Color.Green;

        private System.Drawing.Color ChangedDuringCaptureRootRowBackColor = Color.Yellow;

        private System.Drawing.Color ChangedDuringCaptureRootRowForeColor = Color.Black;

        private System.Drawing.Color[] DataSetForeColorArray = new Color[] { Color.DarkViolet, Color.Red };

        private System.Drawing.Color BoolTRUEColor = Color.Red;

        private System.Drawing.Color BoolFALSEColor = Color.DarkViolet;

        private System.Drawing.Color DefaultBackColor = Color.Empty;

        private System.Drawing.Color DisabledBackColor = Color.LightGray;

        public treeCell()
        {
            M_Padding = 0;
            M_IsLastChild = false;
            M_Level = 0;
        }

        /// <summary>
        /// Counts how many parent steps lie between the row and its root. The root is level 0, its
        /// children are level 1, and so on. Every row up the chain must eventually have M_IsRoot
        /// set, or the loop never ends.
        /// </summary>
        public void setTreeCellLevel(CustomDataGridViewRow currentRow)
        {
            CustomDataGridViewRow currRow = currentRow;

            this.M_Level = 0;
            while (!currRow.M_IsRoot)
            {
                this.M_Level++;
                currRow = currRow.M_Parent;
            }

            // For example, level 3 gives 3 * 15 = 45 pixels of padding before the icon.
            this.M_Padding = this.M_Level * M_PaddingPerLevel;
        }

        /// <summary>
        /// The cell creates a new Font when its font style changes, so the last one it assigned is
        /// released here along with the cell.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.Style.Font != null)
                this.Style.Font.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the text the cell shows, only when it differs: under Mono every assignment raises
        /// CellValueChanged and paints the cell again.
        /// </summary>
        private void SetValueIfChanged(string text)
        {
            if (!text.Equals(this.Value))
                this.Value = text;
        }

        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates dataGridViewElementState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts
        )
        {
            System.Drawing.Color color = this.NotVerifiedColor;
            System.Drawing.Color bcolor = this.DefaultBackColor;
            System.Drawing.FontStyle fstyle = FontStyle.Regular;
            bool setHeaderBackColor = false;

            // The root row's Tag is always cast to IECGOOSE, so every row's M_Root must hold one.
            CustomDataGridViewRow currRow = (CustomDataGridViewRow)OwningRow;
            IECGOOSE currWeltavikGOOSE = (IECGOOSE)currRow.M_Root.Tag;

            // Any row that has children under a merged GOOSE gets the merged icon. Once set,
            // m_ImageName is never cleared, so the icon stays on later paints.
            if (currWeltavikGOOSE.M_isMerged && currRow.M_Children != null)
            {
                m_ImageName = RENRILIO.MergedImage;
            }

            if (currRow.M_IsRoot)
            {
                if (currWeltavikGOOSE.M_CBFULLNAME.M_isVerified && currWeltavikGOOSE.M_GOOSEMAC.M_isVerified)
                {
                    color = (currWeltavikGOOSE.m_bChangedDuringCapture) ? ChangedDuringCaptureRootRowForeColor : VerifiedColor;
                    bcolor = (currWeltavikGOOSE.m_bChangedDuringCapture) ? ChangedDuringCaptureRootRowBackColor : DefaultBackColor;
                    fstyle = (currWeltavikGOOSE.m_bChangedDuringCapture) ? FontStyle.Bold : FontStyle.Regular;
                }

                // A MULTI_MAC_APPEND_STR in the IED MAC means more than one value was joined together. This is
                // flagged with a warning icon unless the merged icon already applies.
                if ( (currWeltavikGOOSE.M_IEDMAC.M_Value != null) 
                    && currWeltavikGOOSE.M_IEDMAC.M_Value.Contains(RENRILIO.MULTI_MAC_APPEND_STR) 
                    && (m_ImageName != RENRILIO.MergedImage) )
                {
                    m_ImageName = RENRILIO.WarningImage;
                }
            }
            // The exact type is compared, so subclasses of these member types fall through to the
            // other branches.
            if (currRow.Tag.GetType() == typeof(IECGOOSEInfoMember))
            {                
                IECGOOSEInfoMember im = (IECGOOSEInfoMember)currRow.Tag;
                SetValueIfChanged(string.Format("{0}: {1}", im.M_Name, im.M_Value));
                if (im.M_isVerified)
                {
                    color = VerifiedColor;
                }
                else
                {
                    color = NotVerifiedColor;
                }

                if( (im.M_Value != null) && (im == currWeltavikGOOSE.M_IEDMAC) && im.M_Value.Contains(RENRILIO.MULTI_MAC_APPEND_STR))
                {
                    m_ImageName = RENRILIO.WarningImage;
                }

            }
            else if (currRow.Tag.GetType() == typeof(IECGOOSEDataMember))
            {
                IECGOOSEDataMember dm = (IECGOOSEDataMember)currRow.Tag;
                
                //check datalist
                if(dm.M_DataList.Count != 0)
                {
                    dm.M_IsVerified = true;
                    foreach (IECGOOSEDataMember dm2 in dm.M_DataList)
                    {
                        if (!dm2.M_IsVerified)
                        {
                            dm.M_IsVerified = false;
                            break;
                        }
                    }
                }
                                
                //or if datalist isnt empty then we check subitems instead
                if (dm.M_IsVerified)
                {
                    //color line and style text
                    if (dm.M_NumTimesChangedDuringCapture == 0)
                    {
                        color = VerifiedColor;
                        fstyle = FontStyle.Regular;
                    }
                    else
                    {
                        //color it differently if it was changed during a capture.
                        //there are multiple versions of the datamember cap val based on how many times this value has been cap'd
                        //we input this number from a fixed number of colors and get the new color
                        if (dm.M_EnumDataType == IECGOOSEDataMember.BOOLEAN)
                        {
                            color = GetBOOLColor(dm.M_CaptureValue);
                        }
                        else if (dm.M_EnumDataType == IECGOOSEDataMember.DBPOS)
                        {
                            // A double point takes the colour of its latest capture value from the list.
                            // A count larger than the list, or a value that is not a bool, falls
                            // back to the verified colour.
                            int index = dm.M_NumTimesChangedDuringCapture - 1;
                            try
                            {
                                color = GetBOOLColor(dm.M_DataList[index].M_CaptureValue);
                            }
                            catch (Exception)
                            {
                                color = VerifiedColor;
                            }
                        }
                        else
                        {
                            // With two colours, odd change counts give Red and even counts give
                            // DarkViolet.
                            int index = dm.M_NumTimesChangedDuringCapture % DataSetForeColorArray.GetLength(0);

                            color = DataSetForeColorArray[index];
                        }
                        fstyle = FontStyle.Bold;
                        // Changed values also tint the row header with the same colour, so they
                        // can be spotted when the cell is scrolled out of view.
                        setHeaderBackColor = true;
                    }
                }                
            }

            //send display information to datagridview
            if (currRow.M_Children != null && !currRow.M_IsRoot)
            {
                // Rows with children that are not data members show their child count in brackets,
                // for example "Name(4)".
                if (!(currRow.Tag.GetType() == typeof(IECGOOSEDataMember)))
                {
                    //add a collapsed type gui to a subsection of datamember
                    SetValueIfChanged(currRow.Tag.ToString() + "(" + currRow.M_NumVisibleChildren + ")");
                    color = Color.Black;
                }
                else if(currRow.Tag.GetType() == typeof(IECGOOSEDataMember))
                {
                   //add a collapsed gui to a main datamember              
                    string comment = (((IECGOOSEDataMember)currRow.Tag).M_UserComment == null || ((IECGOOSEDataMember)currRow.Tag).M_UserComment == "") ? "" : "(Comment: " + ((IECGOOSEDataMember)currRow.Tag).M_UserComment + ")";
                    // The displayed index is the row's 1-based position among its siblings.
                    int count = currRow.M_Parent.M_Children.IndexOf(currRow);
                    SetValueIfChanged(string.Format("[{0}] {1} ({2}) {3}{4} {5}", count + 1, ((IECGOOSEDataMember)currRow.Tag).M_Name, currRow.M_Children.Count, ((IECGOOSEDataMember)currRow.Tag).M_CaptureValue, ((IECGOOSEDataMember)currRow.Tag).M_SCLValue, comment));

                }
            }
            else if (currRow.Tag.GetType() == typeof(IECGOOSEDataMember))
            {
                IECGOOSEDataMember dm = (IECGOOSEDataMember)currRow.Tag;
                string comment = (dm.M_UserComment == null || dm.M_UserComment == "") ? "" : "(Comment: " + dm.M_UserComment + ")";
                int count = currRow.M_Parent.M_Children.IndexOf(currRow);
                // For a bit string, a value the user typed in is shown in place of the captured value,
                // when one exists.
                string capValString = (dm.M_EnumDataType == IECGOOSEDataMember.BITSTRING && dm.M_UserInputValue != null) ? "  (" + dm.M_UserInputValue + ")" : dm.M_CaptureValue;
                SetValueIfChanged(string.Format("[{0}] {1} {2}{3} {4}", count+1, dm.M_Name, capValString, dm.M_SCLValue, comment));
            }

            //highlight the enabled state of datasets based on their permissions
            if (currWeltavikGOOSE.m_Status != GOOSE_STATUS_PERMISSION.OK)
            {
                // Any non-OK permission greys out every row of that GOOSE, whatever colour was
                // picked above.
                bcolor = DisabledBackColor;
            }           

            //apply style      
            // Each is assigned only when it differs: under Mono every assignment invalidates the
            // cell, which paints it again. A replaced Font is still the font of cellStyle for this
            // paint, so it is disposed only after the cell has been painted.
            Font previousFont = null;
            if (this.Style.Font == null || this.Style.Font.Style != fstyle)
            {
                previousFont = this.Style.Font;
                this.Style.Font = new Font(this.InheritedStyle.Font, fstyle);
            }
            if (this.Style.ForeColor != color)
                this.Style.ForeColor = color;
            if (this.Style.BackColor != bcolor)
                this.Style.BackColor = bcolor;
            if (this.Style.SelectionForeColor != color)
                this.Style.SelectionForeColor = color;

            if(setHeaderBackColor && this.OwningRow.HeaderCell.Style.BackColor != color)
            {
                this.OwningRow.HeaderCell.Style.BackColor = color;
                this.OwningRow.DataGridView.InvalidateCell(this.OwningRow.HeaderCell);
            }
            

            // This size sets both the icon spacing and the midpoint used for the connector lines.
            Size imageSize = RENRILIO.imageSizeInList;

            // Adjust the cell padding value to leave room for the icon and its horizontal margin
            cellStyle.Padding = new Padding(this.M_Padding + imageSize.Width + spacer, this.DataGridView.DefaultCellStyle.Padding.Top, this.DataGridView.DefaultCellStyle.Padding.Right, this.DataGridView.DefaultCellStyle.Padding.Bottom);

            // Let the DataGridView do its Paint Job
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, DataGridViewPaintParts.All);
            if (previousFont != null)
                previousFont.Dispose();

            // Next try to draw the icon
            Point iconLocation = new Point(cellBounds.X + M_Padding + spacer, cellBounds.Y + (cellBounds.Height - imageSize.Height) / 2);
            if (!string.IsNullOrEmpty(m_ImageName))
            {
                // Nothing is drawn without an image name, but M_IconRect is still updated, so hit
                // tests always have a rectangle.
                graphics.DrawImage(RENRILIO.RENRILIOImageList.Images[m_ImageName], iconLocation);
            }
            // M_IconRect is public, so hit testing can use the icon position from the last paint.
            this.M_IconRect = new Rectangle(iconLocation, imageSize);

            //draw tree vertical/horz lines connecting cells
            Pen p = new Pen(SystemBrushes.ControlDarkDark, 1);
            p.DashStyle = DashStyle.Dot;
            // The connector sits under the middle of the parent's icon, one level to the left.
            // Level 2 puts it at 15 + 2 + half the icon width.
            int lineX = (M_Level - 1) * M_PaddingPerLevel;
            //current node starts 
            if (M_Level != 0)
            {
                // A last child draws only the upper half of its vertical line, which ends the
                // branch as an L shape.
                if (M_IsLastChild)
                {
                    graphics.DrawLine(p, cellBounds.X + lineX + spacer + imageSize.Width / 2, cellBounds.Top, cellBounds.X + lineX + spacer + imageSize.Width / 2, cellBounds.Top + cellBounds.Height / 2);
                    graphics.DrawLine(p, cellBounds.X + lineX + spacer + imageSize.Width / 2, cellBounds.Top + cellBounds.Height / 2, cellBounds.X + this.M_Padding, cellBounds.Top + cellBounds.Height / 2);
                }
                else
                {
                    graphics.DrawLine(p, cellBounds.X + lineX + spacer + imageSize.Width / 2, cellBounds.Top, cellBounds.X + lineX + spacer + imageSize.Width / 2, cellBounds.Top + cellBounds.Height);
                    graphics.DrawLine(p, cellBounds.X + lineX + spacer + imageSize.Width / 2, cellBounds.Top + cellBounds.Height / 2, cellBounds.X + this.M_Padding, cellBounds.Top + cellBounds.Height / 2);
                }

               //plot rest of lines relating to parent or higher nodes
                CustomDataGridViewRow tempCurrRow = currRow;
                // Each ancestor that still has siblings below it carries its vertical line through
                // this row. Ancestors directly under the root get no line.
                while (!tempCurrRow.M_IsRoot)
                {
                    if (!((treeCell)tempCurrRow.M_Parent.Cells[0]).M_IsLastChild && (!tempCurrRow.M_Parent.M_IsRoot))
                    {
                        lineX = (((treeCell)tempCurrRow.M_Parent.Cells[0]).M_Level - 1) * M_PaddingPerLevel;
                        graphics.DrawLine(p, cellBounds.X + lineX + spacer + imageSize.Width / 2, cellBounds.Top, cellBounds.X + lineX + spacer + imageSize.Width / 2, cellBounds.Top + cellBounds.Height);
                    }
                    tempCurrRow = tempCurrRow.M_Parent;
                }                 

            }
        }

        /// <summary>
        /// Takes off brackets and spaces, so "(true)" reads as true. Null or non-bool text gives
        /// the verified colour.
        /// </summary>
        private System.Drawing.Color GetBOOLColor(string capval)
        {
            System.Drawing.Color color = VerifiedColor;

            try
            {
                capval = capval.Replace("(", "");
                capval = capval.Replace(")", "");
                capval = capval.Trim();
                color = (Convert.ToBoolean(capval) == true) ? BoolTRUEColor : BoolFALSEColor;
            }
            catch (Exception)
            {
                color = VerifiedColor;
            }

            return (color);
        }
    }
}
