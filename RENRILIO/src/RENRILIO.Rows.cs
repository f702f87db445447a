namespace RENRILIO
{
    public partial class RENRILIO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds one GOOSE to the grid as a tree: the root, then the IED, Attributes and DataSet
        /// branches, with their member rows under them. Whether a GOOSE is already present is
        /// checked with goose.GetHash() against m_HashTable. On the capture tab, a duplicate GOOSE
        /// is merged into the existing row instead of being added. Every early return calls
        /// UnLock first.
        /// </summary>
        private void Populate(IECGOOSE goose, CustomDataGridView GOOSEGridView)
        {
            this.Lock(-1);
            CustomDataGridViewRow etoEdit = null;
            this.EditedSinceLastSave = true;
            // While capturing live traffic, a GOOSE that fails the filter is dropped. This check
            // is skipped while a saved file is being opened.
            if ((((CustomTabPage)GOOSEGridView.Parent).Tag.ToString() == CAPTUREString) && (!m_bOpeningSaved))
            {
                if (!CheckFilterToAddGOOSE(goose))
                {
                    this.UnLock();
                    return;
                }
            }
            if (GOOSEGridView.m_HashTable.ContainsKey(goose.GetHash()))
            {
                CustomDataGridViewRow Eold = (CustomDataGridViewRow)GOOSEGridView.m_HashTable[goose.GetHash()];
                IECGOOSE Gold = (IECGOOSE)Eold.Tag;
                // On the capture tab, a repeat of a known GOOSE updates the existing row in place.
                // Capture never replaces a row.
                if (((CustomTabPage)GOOSEGridView.Parent).Tag.ToString() == CAPTUREString)
                {
                    bool bGooseCompare = this.checkBitStatusFromCapture(Gold.M_DataSet, goose.M_DataSet, GOOSEGridView);
                    // m_bChangedDuringCapture is a latch. It is only ever set from false to true
                    // here, and the root cell is redrawn only at that moment.
                    if (!Gold.m_bChangedDuringCapture && bGooseCompare)
                    {
                        Gold.m_bChangedDuringCapture = bGooseCompare;
                        GOOSEGridView.InvalidateCell(Eold.Cells[0]);
                    }
                    // The old MAC string is kept because copyIECGOOSE may overwrite M_IEDMAC with
                    // the new message's single MAC.
                    string OldGooseMac = Gold.M_IEDMAC.M_Value;
                    if (bGooseCompare)
                    {
                        Gold.copyIECGOOSE(goose, false);
                    }
                    // Collects every distinct sender MAC for the same GOOSE, joined by
                    // MULTI_MAC_APPEND_STR. For example, "A" followed by "B" becomes "A" +
                    // separator + "B". A MAC that is already listed restores the old joined
                    // string.
                    if (!OldGooseMac.Contains(goose.M_IEDMAC.M_Value))
                    {
                        Gold.M_IEDMAC.M_Value = OldGooseMac + RENRILIO.MULTI_MAC_APPEND_STR + goose.M_IEDMAC.M_Value;
                    }
                    else
                    {
                        Gold.M_IEDMAC.M_Value = OldGooseMac;
                    }
                    GOOSEGridView.Update();
                    this.UnLock();
                    return;
                }
                // On the other tabs, a duplicate from a different source asks the user before
                // replacing the old row. A duplicate from the same source is skipped and reported
                // in the status strip.
                if (Gold.M_dataSource != goose.M_dataSource)
                {
                    System.Windows.Forms.DialogResult dr;
                    dr = System.Windows.Forms.MessageBox.Show("Copied GOOSE from " + goose.M_dataSource + " is a duplicate of a GOOSE from " + ((IECGOOSE)Eold.Tag).M_dataSource + " that is already in the \"My GOOSE\" tab.\n" + "Do you want to replace the old GOOSE with the new copy?", "Duplicate GOOSE Copied", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        etoEdit = Eold;
                    }
                    else
                    {
                        this.UnLock();
                        return;
                    }
                }
                else
                {
                    UpdateStatusStrip("GOOSE (CBR: " + goose.M_CBFULLNAME.M_Value + ") already exists in \"" + ((CustomTabPage)GOOSEGridView.Parent).Text + "\" tab. Duplicate GOOSE not shown.");
                    this.UnLock();
                    return;
                }
            }
            // The old row is deleted before the new tree is built. This stops the hash entry and
            // root list from holding two rows for one GOOSE.
            if (etoEdit != null)
            {
                DeleteThis(GOOSEGridView, etoEdit);
            }
            if (goose.M_dataSource == COMPAREString)
            {
                // A GOOSE made for comparison is marked so that it cannot be merged, filtered or
                // downloaded. The reason text is shown to the user.
                goose.m_Status |= GOOSE_STATUS_PERMISSION.NO_MERGE_FILTER_DL;
                goose.m_DisableReason = "the 'GOOSE' was created for comparison only";
            }
            CustomDataGridViewRow root = NewRow(goose, GOOSEGridView, null, null, true, false, goose, true, null);
            root.M_Root = root;
            root.M_BitRows = new System.Collections.Generic.List<CustomDataGridViewRow>();
            root.M_UTCRows = new System.Collections.Generic.List<CustomDataGridViewRow>();
            root.ReadOnly = true;
            CustomDataGridViewRow iedRow = NewRow(goose, GOOSEGridView, root, root, false, false, "IED", true, "IED");
            iedRow.ReadOnly = true;
            System.Collections.Generic.List<CustomDataGridViewRow> iedMemberRows = new System.Collections.Generic.List<CustomDataGridViewRow>();
            for (int i = 0; i < goose.M_gooseIEDMembers.Count; i++)
            {
                string IEDMemberinfo = FillNOTAVAILABLEInfoMemberCell(goose.M_gooseIEDMembers[i]);
                iedMemberRows.Add(NewRow(goose, GOOSEGridView, root, iedRow, false, false, goose.M_gooseIEDMembers[i], false, IEDMemberinfo));
            }
            CustomDataGridViewRow attributeRow = NewRow(goose, GOOSEGridView, root, root, false, false, "Attributes", true, "Attributes");
            attributeRow.ReadOnly = true;
            System.Collections.Generic.List<CustomDataGridViewRow> attributeMemberRows = new System.Collections.Generic.List<CustomDataGridViewRow>();
            for (int i = 0; i < goose.M_gooseAttributeMembers.Count; i++)
            {
                string attributeInfo = FillNOTAVAILABLEInfoMemberCell(goose.M_gooseAttributeMembers[i]);
                attributeMemberRows.Add(NewRow(goose, GOOSEGridView, root, attributeRow, false, false, goose.M_gooseAttributeMembers[i], false, attributeInfo));
            }
            CustomDataGridViewRow datasetRow = NewRow(goose, GOOSEGridView, root, root, false, false, "DataSet", true, "DataSet");
            datasetRow.ReadOnly = true;
            System.Collections.Generic.List<CustomDataGridViewRow> dataSetMemberRows = new System.Collections.Generic.List<CustomDataGridViewRow>();
            // Bit rows and UTC rows are also collected into root.M_BitRows and root.M_UTCRows.
            // That is why those lists must exist before this call.
            this.AddDataSetRows(goose, GOOSEGridView, root, datasetRow, dataSetMemberRows, goose.M_DataSet, 0);
            // The root row's display is filled in from the GOOSE after the dataset has been
            // walked. The walk may have set status flags that the display needs to reflect.
            UpdateRootRowFromGOOSE(root, GOOSEGridView.m_ParentTab.Name);
            SetViewMode(goose);
            // M_Children links are set only after all the rows exist. CheckChildVisibility reads
            // these links, so it has to run after they are set.
            datasetRow.M_Children = new System.Collections.Generic.List<CustomDataGridViewRow>();
            datasetRow.M_Children.AddRange(dataSetMemberRows);
            attributeRow.M_Children = new System.Collections.Generic.List<CustomDataGridViewRow>();
            attributeRow.M_Children.AddRange(attributeMemberRows);
            iedRow.M_Children = new System.Collections.Generic.List<CustomDataGridViewRow>();
            iedRow.M_Children.AddRange(iedMemberRows);
            root.M_Children = new System.Collections.Generic.List<CustomDataGridViewRow>();
            root.M_Children.Add(iedRow);
            root.M_Children.Add(attributeRow);
            root.M_Children.Add(datasetRow);
            GOOSEGridView.M_Roots.Add(root);
            GOOSEGridView.Rows.Add(root);
            // The hash entry points to the new root row. Later duplicates of this GOOSE are found
            // through it.
            GOOSEGridView.m_HashTable[goose.GetHash()] = root;
            CheckChildVisibility(root);
            this.UnLock();
        }
        private void CheckChildVisibility(CustomDataGridViewRow rowToCheck)
        {
            rowToCheck.CheckChildVisibility();
            if (rowToCheck.M_Children != null)
            {
                foreach (CustomDataGridViewRow child in rowToCheck.M_Children)
                {
                    CheckChildVisibility(child);
                }
            }
        }
        private string FillNOTAVAILABLEInfoMemberCell(IECGOOSEInfoMember infoMem)
        {
            string ret;
            if (infoMem.M_Value == null)
            {
                ret = infoMem.M_Name + ": Not Available";
            }
            else
            {
                ret = infoMem.M_Name + ": " + infoMem.M_Value;
            }
            return ret;
        }
        /// <summary>
        /// Compares a newly captured dataset with the stored one, member by member, and copies the
        /// new values into the stored members. It returns true if any value changed, including
        /// changes inside a nested structure. Both lists are indexed together, so they must have
        /// the same shape: the same count, types and nesting.
        /// </summary>
        private bool checkBitStatusFromCapture(System.Collections.Generic.List<IECGOOSEDataMember> oldgooseDS, System.Collections.Generic.List<IECGOOSEDataMember> gooseDS, CustomDataGridView DGV)
        {
            bool gooseCompare = false;
            for (int i = 0; i < oldgooseDS.Count; i++)
            {
                bool iterationChanged = false;
                switch (oldgooseDS[i].M_EnumDataType)
                {
                    case IECGOOSEDataMember.DataType.structure:
                        iterationChanged = checkBitStatusFromCapture(oldgooseDS[i].M_DataList, gooseDS[i].M_DataList, DGV);
                        if (iterationChanged)
                        {
                            oldgooseDS[i].M_IsVerified = true;
                            oldgooseDS[i].M_NumTimesChangedDuringCapture++;
                            InvalidateDGVCell(DGV, oldgooseDS[i].M_DGVRow.Cells[0]);
                        }
                        break;
                    // A quality member always has at least two children. Their values are compared
                    // separately. M_NumTimesChangedDuringCapture on the parent is set to 1 or 2 to
                    // record which child changed last; it is not a running count.
                    case IECGOOSEDataMember.DataType.quality:
                        if (oldgooseDS[i].M_DataList[0].M_CaptureValue != gooseDS[i].M_DataList[0].M_CaptureValue)
                        {
                            iterationChanged = true;
                            oldgooseDS[i].M_IsVerified = true;
                            oldgooseDS[i].M_NumTimesChangedDuringCapture = 1;
                            oldgooseDS[i].M_DataList[0].M_NumTimesChangedDuringCapture++;
                            oldgooseDS[i].M_DataList[0].M_IsVerified = true;
                            InvalidateDGVCell(DGV, oldgooseDS[i].M_DGVRow.Cells[0]);
                            InvalidateDGVCell(DGV, oldgooseDS[i].M_DataList[0].M_DGVRow.Cells[0]);
                        }
                        if (oldgooseDS[i].M_DataList[1].M_CaptureValue != gooseDS[i].M_DataList[1].M_CaptureValue)
                        {
                            iterationChanged = true;
                            oldgooseDS[i].M_IsVerified = true;
                            oldgooseDS[i].M_NumTimesChangedDuringCapture = 2;
                            oldgooseDS[i].M_DataList[1].M_NumTimesChangedDuringCapture++;
                            oldgooseDS[i].M_DataList[1].M_IsVerified = true;
                            InvalidateDGVCell(DGV, oldgooseDS[i].M_DGVRow.Cells[0]);
                            InvalidateDGVCell(DGV, oldgooseDS[i].M_DataList[1].M_DGVRow.Cells[0]);
                        }
                        // The names and values are always copied, even when nothing changed. The
                        // stored member therefore always holds the latest captured value.
                        oldgooseDS[i].M_DataList[0].M_Name = gooseDS[i].M_DataList[0].M_Name;
                        oldgooseDS[i].M_DataList[0].M_CaptureValue = gooseDS[i].M_DataList[0].M_CaptureValue;
                        oldgooseDS[i].M_DataList[1].M_Name = gooseDS[i].M_DataList[1].M_Name;
                        oldgooseDS[i].M_DataList[1].M_CaptureValue = gooseDS[i].M_DataList[1].M_CaptureValue;
                        break;
                    case IECGOOSEDataMember.DataType.boolean:
                        if (oldgooseDS[i].M_CaptureValue != gooseDS[i].M_CaptureValue)
                        {
                            oldgooseDS[i].M_IsVerified = true;
                            oldgooseDS[i].M_NumTimesChangedDuringCapture++;
                            iterationChanged = true;
                            InvalidateDGVCell(DGV, oldgooseDS[i].M_DGVRow.Cells[0]);
                        }
                        oldgooseDS[i].M_Name = gooseDS[i].M_Name;
                        oldgooseDS[i].M_CaptureValue = gooseDS[i].M_CaptureValue;
                        break;
                    default:
                        if (oldgooseDS[i].M_CaptureValue != gooseDS[i].M_CaptureValue)
                        {
                            oldgooseDS[i].M_IsVerified = true;
                            oldgooseDS[i].M_NumTimesChangedDuringCapture++;
                            iterationChanged = true;
                            InvalidateDGVCell(DGV, oldgooseDS[i].M_DGVRow.Cells[0]);
                        }
                        oldgooseDS[i].M_Name = gooseDS[i].M_Name;
                        oldgooseDS[i].M_CaptureValue = gooseDS[i].M_CaptureValue;
                        break;
                }
                gooseCompare = gooseCompare | iterationChanged;
            }
            return gooseCompare;
        }
        /// <summary>
        /// Only cells of rows that are attached to a grid and visible are redrawn. A row with a
        /// negative Index is not in a grid yet. A failed redraw is only logged, so capture
        /// continues.
        /// </summary>
        private void InvalidateDGVCell(CustomDataGridView DGV, System.Windows.Forms.DataGridViewCell cell)
        {
            if (cell.OwningRow.Index >= 0 && cell.OwningRow.Displayed)
            {
                try
                {
                    DGV.InvalidateCell(cell);
                }
                catch (System.Exception)
                {
                    System.Console.WriteLine("Invalidate Cell failed.");
                }
            }
        }
        /// <summary>
        /// Builds the rows for one dataset level and recurses into structures. currStackLvl starts
        /// at 0. A structure nested more than 2 levels deep, reached at level 3, still gets rows,
        /// but the GOOSE is marked so it cannot be filtered or downloaded. Only the first disable
        /// reason that is set is kept.
        /// </summary>
        private void AddDataSetRows(IECGOOSE goose, CustomDataGridView GOOSEGridView, CustomDataGridViewRow rootRow, CustomDataGridViewRow parentRow, System.Collections.Generic.List<CustomDataGridViewRow> dataSetMembersList, System.Collections.Generic.List<IECGOOSEDataMember> dataSet, int currStackLvl)
        {
            int maxDatasetDepth = 2;
            if (currStackLvl > maxDatasetDepth)
            {
                goose.m_Status = goose.m_Status | GOOSE_STATUS_PERMISSION.NO_FILTER_DL;
                if (string.IsNullOrEmpty(goose.m_DisableReason))
                {
                    goose.m_DisableReason = string.Format("the maximum dataset depth ({0}) for capture or configuring the test set has been exceeded", maxDatasetDepth);
                }
            }
            for (int i = 0; i < dataSet.Count; i++)
            {
                if (dataSet[i].M_EnumDataType == IECGOOSEDataMember.DataType.boolean)
                {
                    CustomDataGridViewRow bitRow = NewBITRow(goose, GOOSEGridView, rootRow, parentRow, dataSet[i], dataSet[i].M_Name + ": " + dataSet[i].M_UserInputValue);
                    dataSetMembersList.Add(bitRow);
                    rootRow.M_BitRows.Add(bitRow);
                }
                else
                {
                    if (dataSet[i].M_EnumDataType == IECGOOSEDataMember.DataType.quality)
                    {
                        CustomDataGridViewRow qualityRow = NewRow(goose, GOOSEGridView, rootRow, parentRow, false, false, dataSet[i], true, dataSet[i].M_Name);
                        qualityRow.M_Children = new System.Collections.Generic.List<CustomDataGridViewRow>();
                        foreach (IECGOOSEDataMember qualityMember in dataSet[i].M_DataList)
                        {
                            // A quality bit label has no ": " separator, unlike the other member
                            // rows.
                            CustomDataGridViewRow bitRow = NewBITRow(goose, GOOSEGridView, rootRow, qualityRow, qualityMember, qualityMember.M_Name + qualityMember.M_UserInputValue);
                            qualityRow.M_Children.Add(bitRow);
                            rootRow.M_BitRows.Add(bitRow);
                        }
                        dataSetMembersList.Add(qualityRow);
                    }
                    else if (dataSet[i].M_EnumDataType == IECGOOSEDataMember.DataType.structure)
                    {
                        CustomDataGridViewRow structureRow = NewRow(goose, GOOSEGridView, rootRow, parentRow, false, false, dataSet[i], true, dataSet[i].M_Name);
                        structureRow.M_Children = new System.Collections.Generic.List<CustomDataGridViewRow>();
                        AddDataSetRows(goose, GOOSEGridView, rootRow, structureRow, structureRow.M_Children, dataSet[i].M_DataList, currStackLvl + 1);
                        dataSetMembersList.Add(structureRow);
                    }
                    else if (dataSet[i].M_EnumDataType == IECGOOSEDataMember.DataType.utc_time)
                    {
                        CustomDataGridViewRow utcRow = NewUTCRow(goose, GOOSEGridView, rootRow, parentRow, dataSet[i], dataSet[i].M_Name + ": " + dataSet[i].M_UserInputValue);
                        rootRow.M_UTCRows.Add(utcRow);
                        dataSetMembersList.Add(utcRow);
                    }
                    else
                    {
                        CustomDataGridViewRow nonBitRow = NewRow(goose, GOOSEGridView, rootRow, parentRow, false, false, dataSet[i], false, dataSet[i].M_Name + ": " + dataSet[i].M_UserInputValue);
                        dataSetMembersList.Add(nonBitRow);
                    }
                }
            }
        }
        /// <summary>
        /// Builds a row with four cells: the tree cell, two text cells, and a test cell. The test
        /// cell is a button only for the GOOSE's M_Test member, or for a bit_string member whose
        /// test state can be set. The row is stored back into the member's M_DGVRow so that capture
        /// updates can redraw it.
        /// </summary>
        private CustomDataGridViewRow NewRow(IECGOOSE goose, CustomDataGridView GOOSEGridView, CustomDataGridViewRow rootRow, CustomDataGridViewRow parentRow, bool isRoot, bool rowIsEditable, object tag, bool hasImage, string CellValue)
        {
            System.Nullable<bool> UserTestState = null;
            bool IsTest = false;
            treeCell TreeViewCell = new treeCell();
            System.Windows.Forms.DataGridViewTextBoxCell TextBoxCell = new System.Windows.Forms.DataGridViewTextBoxCell();
            System.Windows.Forms.DataGridViewTextBoxCell TextBoxCell2 = new System.Windows.Forms.DataGridViewTextBoxCell();
            System.Windows.Forms.DataGridViewCell testButtonCell = null;
            CustomDataGridViewRow newrow = new CustomDataGridViewRow();
            newrow.Tag = tag;
            newrow.M_IsRoot = isRoot;
            // An exact type match is used, so a subclass of these member types would not be linked
            // to its row.
            if (tag.GetType() == typeof(IECGOOSEInfoMember))
            {
                IECGOOSEInfoMember info = (IECGOOSEInfoMember)tag;
                info.M_DGVRow = newrow;
                if (info == goose.M_Test)
                {
                    IsTest = info.CanSetTestState;
                    if (IsTest)
                    {
                        UserTestState = info.GetUserTestState();
                    }
                }
            }
            else
            {
                if (tag.GetType() == typeof(IECGOOSEDataMember))
                {
                    IECGOOSEDataMember dataMem = (IECGOOSEDataMember)tag;
                    dataMem.M_DGVRow = newrow;
                    if (dataMem.M_EnumDataType == IECGOOSEDataMember.DataType.bit_string)
                    {
                        IsTest = dataMem.CanSetTestState;
                        if (IsTest)
                        {
                            UserTestState = dataMem.GetUserTestState();
                        }
                    }
                }
            }
            if (IsTest)
            {
                System.Windows.Forms.DataGridViewButtonCell btnCell = new System.Windows.Forms.DataGridViewButtonCell();
                SetTestButtonText(UserTestState, btnCell);
                btnCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                testButtonCell = btnCell;
                testButtonCell.ReadOnly = false;
            }
            if (testButtonCell == null)
            {
                testButtonCell = new System.Windows.Forms.DataGridViewTextBoxCell();
            }
            newrow.Cells.AddRange(TreeViewCell, TextBoxCell, TextBoxCell2, testButtonCell);
            if (hasImage)
            {
                TreeViewCell.m_ImageName = TreeViewPlusImage;
            }
            if (!rowIsEditable)
            {
                newrow.ReadOnly = true;
            }
            else
            {
                // An editable row keeps its tree cell and test cell writable. Outside the My GOOSE
                // tab, non-root rows are then forced to be read-only.
                newrow.Cells[1].ReadOnly = true;
                newrow.Cells[2].ReadOnly = true;
            }
            if (isRoot)
            {
                if (((CustomTabPage)GOOSEGridView.Parent).Name == MYGOOSETabName)
                {
                    newrow.ContextMenuStrip = MyGOOSERootRowMenuStrip;
                }
                else
                {
                    newrow.ContextMenuStrip = RootRowMenuStrip;
                }
            }
            else
            {
                TreeViewCell.Value = CellValue;
                if (((CustomTabPage)GOOSEGridView.Parent).Name == MYGOOSETabName)
                {
                    newrow.ContextMenuStrip = MyGOOSERowMenuStrip;
                }
                else
                {
                    newrow.ContextMenuStrip = RowMenuStrip;
                    newrow.ReadOnly = true;
                }
            }
            if (!isRoot)
            {
                newrow.M_Parent = parentRow;
                newrow.M_Root = rootRow;
                TreeViewCell.setTreeCellLevel(newrow);
            }
            return newrow;
        }
        /// <summary>
        /// Builds a mapping row for a boolean member. On the My GOOSE tab, cells 1 and 2 are the
        /// published and subscribed dropdowns. On other tabs they are read-only text cells. The
        /// member is cast without a check, so tag must be an IECGOOSEDataMember.
        /// </summary>
        private CustomDataGridViewRow NewBITRow(IECGOOSE goose, CustomDataGridView GOOSEGridView, CustomDataGridViewRow rootRow, CustomDataGridViewRow parentRow, object tag, string CellValue)
        {
            CustomDataGridViewRow newrow = new CustomDataGridViewRow();
            System.Windows.Forms.DataGridViewComboBoxCell PublishedPulldown = new System.Windows.Forms.DataGridViewComboBoxCell();
            System.Windows.Forms.DataGridViewComboBoxCell SubscribedPulldown = new System.Windows.Forms.DataGridViewComboBoxCell();
            System.Windows.Forms.DataGridViewTextBoxCell TxtboxCell = new System.Windows.Forms.DataGridViewTextBoxCell();
            System.Windows.Forms.DataGridViewTextBoxCell TxtboxCell2 = new System.Windows.Forms.DataGridViewTextBoxCell();
            treeCell TreeViewCell = new treeCell();
            TreeViewCell.Value = CellValue;
            if (tag.GetType() == typeof(IECGOOSEDataMember))
            {
                ((IECGOOSEDataMember)tag).M_DGVRow = newrow;
            }
            if (((CustomTabPage)GOOSEGridView.Parent).Name == MYGOOSETabName)
            {
                newrow.Cells.AddRange(TreeViewCell, PublishedPulldown, SubscribedPulldown);
                // The dropdowns are filled and reset to NO_MAPPING before the user's mapping is
                // applied further down, so the saved value wins. When M_isPublisher is null, both
                // dropdowns stay at NO_MAPPING.
                setPullDownComboBoxes(newrow);
            }
            else
            {
                newrow.Cells.AddRange(TreeViewCell, TxtboxCell, TxtboxCell2);
                newrow.Cells[1].ReadOnly = true;
                newrow.Cells[2].ReadOnly = true;
            }
            // A published GOOSE maps its bits to the subscribed dropdown, and a subscribed GOOSE
            // maps them to the published dropdown. The cells are swapped because the test set's
            // role is the reverse of the GOOSE's role.
            if (goose.M_isPublisher == true)
            {
                if (((IECGOOSEDataMember)tag).M_UserInputValue != null)
                {
                        SubscribedPulldown.Value = ((IECGOOSEDataMember)tag).M_UserInputValue;
                }
                else
                {
                        SubscribedPulldown.Value = RENRILIO.NO_MAPPING;
                }
            }
            else if (goose.M_isPublisher == false)
            {
                if (((IECGOOSEDataMember)tag).M_UserInputValue != null)
                {
                        PublishedPulldown.Value = ((IECGOOSEDataMember)tag).M_UserInputValue;
                }
                else
                {
                        PublishedPulldown.Value = RENRILIO.NO_MAPPING;
                }
            }
            newrow.Tag = tag;
            if (((CustomTabPage)GOOSEGridView.Parent).Name == MYGOOSETabName)
            {
                newrow.ContextMenuStrip = MyGOOSERowMenuStrip;
            }
            else
            {
                newrow.ContextMenuStrip = RowMenuStrip;
            }
            newrow.Cells[0].ReadOnly = true;
            newrow.M_Parent = parentRow;
            newrow.M_Root = rootRow;
            newrow.M_IsRoot = false;
            TreeViewCell.setTreeCellLevel(newrow);
            return newrow;
        }
        /// <summary>
        /// This is the same as NewBITRow, but for utc_time members. On the My GOOSE tab only the
        /// subscribed dropdown is placed in the row, in cell 2. Setting PublishedPulldown
        /// afterwards therefore has no visible effect.
        /// </summary>
        private CustomDataGridViewRow NewUTCRow(IECGOOSE goose, CustomDataGridView GOOSEGridView, CustomDataGridViewRow rootRow, CustomDataGridViewRow parentRow, object tag, string CellValue)
        {
            CustomDataGridViewRow newrow = new CustomDataGridViewRow();
            System.Windows.Forms.DataGridViewComboBoxCell PublishedPulldown = new System.Windows.Forms.DataGridViewComboBoxCell();
            System.Windows.Forms.DataGridViewComboBoxCell SubscribedPulldown = new System.Windows.Forms.DataGridViewComboBoxCell();
            System.Windows.Forms.DataGridViewTextBoxCell TxtboxCell = new System.Windows.Forms.DataGridViewTextBoxCell();
            System.Windows.Forms.DataGridViewTextBoxCell TxtboxCell2 = new System.Windows.Forms.DataGridViewTextBoxCell();
            treeCell TreeViewCell = new treeCell();
            TreeViewCell.Value = CellValue;
            if (tag.GetType() == typeof(IECGOOSEDataMember))
            {
                ((IECGOOSEDataMember)tag).M_DGVRow = newrow;
            }
            if (((CustomTabPage)GOOSEGridView.Parent).Name == MYGOOSETabName)
            {
                newrow.Cells.AddRange(TreeViewCell, TxtboxCell, SubscribedPulldown);
                TxtboxCell.ReadOnly = true;
                newrow.Cells[1].ReadOnly = true;
                setUTCPullDownComboBoxes(newrow);
            }
            else
            {
                newrow.Cells.AddRange(TreeViewCell, TxtboxCell, TxtboxCell2);
                newrow.Cells[1].ReadOnly = true;
                newrow.Cells[2].ReadOnly = true;
            }
            if (goose.M_isPublisher == true)
            {
                if (((IECGOOSEDataMember)tag).M_UserInputValue != null)
                {
                        SubscribedPulldown.Value = ((IECGOOSEDataMember)tag).M_UserInputValue;
                }
                else
                {
                        SubscribedPulldown.Value = RENRILIO.NO_MAPPING;
                }
            }
            else if (goose.M_isPublisher == false)
            {
                if (((IECGOOSEDataMember)tag).M_UserInputValue != null)
                {
                        PublishedPulldown.Value = ((IECGOOSEDataMember)tag).M_UserInputValue;
                }
                else
                {
                        PublishedPulldown.Value = RENRILIO.NO_MAPPING;
                }
            }
            newrow.Tag = tag;
            if (((CustomTabPage)GOOSEGridView.Parent).Name == MYGOOSETabName)
            {
                newrow.ContextMenuStrip = MyGOOSERowMenuStrip;
            }
            else
            {
                newrow.ContextMenuStrip = RowMenuStrip;
            }
            newrow.Cells[0].ReadOnly = true;
            newrow.M_Parent = parentRow;
            newrow.M_Root = rootRow;
            newrow.M_IsRoot = false;
            TreeViewCell.setTreeCellLevel(newrow);
            return newrow;
        }
        private void SetTestButtonText(System.Nullable<bool> bValue, System.Windows.Forms.DataGridViewButtonCell btnCell)
        {
            // A null test state is shown as "--". Otherwise it is shown as "True" or "False".
            btnCell.Value = bValue == null ? "--" : bValue.ToString();
        }
        private void setPullDownComboBoxes(CustomDataGridViewRow row)
        {
            try
            {
                System.Windows.Forms.DataGridViewComboBoxCell PublishedPulldown = (System.Windows.Forms.DataGridViewComboBoxCell)row.Cells[1];
                System.Windows.Forms.DataGridViewComboBoxCell SubscribedPulldown = (System.Windows.Forms.DataGridViewComboBoxCell)row.Cells[2];
                PublishedPulldown.Items.Clear();
                SubscribedPulldown.Items.Clear();
                SubscribedPulldown.Items.Add(RENRILIO.NO_MAPPING);
                PublishedPulldown.Items.Add(RENRILIO.NO_MAPPING);
                TestSet.AddPublishSubscribeDDItems(SubscribedPulldown, PublishedPulldown);
                PublishedPulldown.Value = RENRILIO.NO_MAPPING;
                SubscribedPulldown.Value = RENRILIO.NO_MAPPING;
            }
            catch (System.Exception)
            {
                System.Console.WriteLine("error while changing modes");
            }
        }
        private void setUTCPullDownComboBoxes(CustomDataGridViewRow row)
        {
            try
            {
                // This is a throwaway cell. AddPublishSubscribeDDItems needs two cells, but a UTC
                // row has only the subscribed dropdown.
                System.Windows.Forms.DataGridViewComboBoxCell PublishedPulldown = new System.Windows.Forms.DataGridViewComboBoxCell();
                System.Windows.Forms.DataGridViewComboBoxCell SubscribedPulldown = (System.Windows.Forms.DataGridViewComboBoxCell)row.Cells[2];
                SubscribedPulldown.Items.Clear();
                SubscribedPulldown.Items.Add(RENRILIO.NO_MAPPING);
                TestSet.AddPublishSubscribeDDItems(SubscribedPulldown, PublishedPulldown);
                SubscribedPulldown.Value = RENRILIO.NO_MAPPING;
            }
            catch (System.Exception)
            {
                System.Console.WriteLine("error while changing modes");
            }
        }
        /// <summary>
        /// Applies the choices from the Preferences dialog. The VLAN setting is sent to the test
        /// set only when the connection is not bypassed. The view is rebuilt only when full view
        /// was toggled. Every preference is then saved to the registry, whether or not the dialog
        /// was cancelled.
        /// </summary>
        private void SetPreferences(object sender, System.EventArgs e)
        {
            bool oldFullView = m_bFullView;
            PreferencesForm PrefForm = new PreferencesForm(this, m_bFullView, m_bBypassTestSetConnection, m_bDeleteWhenAddToFilter, m_bFilterAllowUpdate, m_testSetType, m_bStoreGOOSEConfigInTestSet);
            PrefForm.ResetStoredConfigButton.Click += new System.EventHandler(this.PreferencesResetStoredConfigButton_Click);
            PrefForm.ShowDialog();
            // Read the settings from the dialog and set modes accordingly.
            m_bFullView = PrefForm.m_bFullView;
            m_bBypassTestSetConnection = PrefForm.m_bBypassTestSetConnection;
            m_bFilterAllowUpdate = PrefForm.m_bFilterAllowUpdate;
            m_bDeleteWhenAddToFilter = PrefForm.m_bDeleteOnFilter;
            m_bStoreGOOSEConfigInTestSet = PrefForm.m_bStoreGOOSEConfigInTestSet;
            // Update VLAN Over-ride Mode
            if (!m_bBypassTestSetConnection)
            {
                ConnectToMPRT();
                SendVLANAwareToTestSet();
                DisconnectMPRT();
            }
            // A false result from ChangeGOOSEModes leaves the title to be refreshed here.
            if (!ChangeGOOSEModes(PrefForm.InstMode))
            {
                SetRENRILIOTitleText();
            }
            if (m_bFullView != oldFullView)
            {
                ChangeViewModes();
            }
            RegistryPreferences(true); // Write to registry.
        }
        // Reset Store GOOSE Configuration in the Test Set
        private void PreferencesResetStoredConfigButton_Click(object sender, System.EventArgs e)
        {
            ConnectToMPRT();
            // The stored configuration is reset only on a connected test set whose firmware is at
            // least TESTSET_STORE_GOOSE_CONFIG_VERSION. The TESTSET_SETTING_DELAY sleep gives the command
            // time to be sent before the socket is closed.
            if ((MPRTSocket.Connected) && (m_fInstRev >= TESTSET_STORE_GOOSE_CONFIG_VERSION))
            {
                WriteToTestSet("IECRSS;", false);
                System.Threading.Thread.Sleep(TESTSET_SETTING_DELAY);
            }
            DisconnectMPRT();
        }
        /// <summary>
        /// Uses one routine both to load and to save every preference. When writing, each field is
        /// set back to the value it already holds. When reading, each field takes the stored value,
        /// or keeps its current value as the default.
        /// </summary>
        private void RegistryPreferences(bool bWrite)
        {
            object rValue;
            // The enum is stored as a DWORD. The cast back assumes that AccessRegistry never
            // returns null on a read, which holds because the default is the current value.
            m_testSetType = (global::RENRILIO.Instruments.InstrumentFactory.GOOSEInstrumentModes)AccessRegistry(Microsoft.Win32.Registry.CurrentUser, RENRILIO_REG_SECTION, RENRILIO_REG_GOOSEMODE_KEY, Microsoft.Win32.RegistryValueKind.DWord, (int)m_testSetType, bWrite);
            // The boolean preferences are stored as strings such as "True" or "False".
            // Convert.ToBoolean parses them back into booleans. A null result would convert to
            // false.
            rValue = AccessRegistry(Microsoft.Win32.Registry.CurrentUser, RENRILIO_REG_SECTION, RENRILIO_REG_MPRTBYPASS_KEY, Microsoft.Win32.RegistryValueKind.String, m_bBypassTestSetConnection, bWrite);
            m_bBypassTestSetConnection = System.Convert.ToBoolean(rValue);
            rValue = AccessRegistry(Microsoft.Win32.Registry.CurrentUser, RENRILIO_REG_SECTION, RENRILIO_REG_FULLVIEW_KEY, Microsoft.Win32.RegistryValueKind.String, m_bFullView, bWrite);
            m_bFullView = System.Convert.ToBoolean(rValue);
            m_eTestMode = (global::RENRILIO.GOFWD_MODE)AccessRegistry(Microsoft.Win32.Registry.CurrentUser, RENRILIO_REG_SECTION, RENRILIO_REG_GOFWD_MODE_KEY, Microsoft.Win32.RegistryValueKind.DWord, (int)m_eTestMode, bWrite);
            rValue = AccessRegistry(Microsoft.Win32.Registry.CurrentUser, RENRILIO_REG_SECTION, RENRILIO_REG_DELETONFILTER_KEY, Microsoft.Win32.RegistryValueKind.String, m_bDeleteWhenAddToFilter, bWrite);
            m_bDeleteWhenAddToFilter = System.Convert.ToBoolean(rValue);
            rValue = AccessRegistry(Microsoft.Win32.Registry.CurrentUser, RENRILIO_REG_SECTION, RENRILIO_REG_FILTERALLOWUPDATE_KEY, Microsoft.Win32.RegistryValueKind.String, m_bFilterAllowUpdate, bWrite);
            m_bFilterAllowUpdate = System.Convert.ToBoolean(rValue);
            rValue = AccessRegistry(Microsoft.Win32.Registry.CurrentUser, RENRILIO_REG_SECTION, RENRILIO_REG_STOREGOOSECONFIG_KEY, Microsoft.Win32.RegistryValueKind.String, m_bStoreGOOSEConfigInTestSet, bWrite);
            m_bStoreGOOSEConfigInTestSet = System.Convert.ToBoolean(rValue);
        }
        /// <summary>
        /// Reads or writes one value under a subkey of RegKey. The return value is the value
        /// written, the value read, or Val as a default when the value is absent or the read fails.
        /// It is null only when a write fails on both the first try and the retry, or when the read
        /// returns null. A null result also shows an error box.
        /// </summary>
        private static object AccessRegistry(Microsoft.Win32.RegistryKey RegKey, string SubKey, string ValueToAccess, Microsoft.Win32.RegistryValueKind ValueKind, object Val, bool bWrite)
        {
            Microsoft.Win32.RegistryKey OldRegKey = RegKey;
            object rValue = null;
            // Open Registry Sub Key
            try
            {
                // OpenSubKey returns null when the subkey does not exist. The next call then
                // throws, and the catch block creates the missing path on a write or returns the
                // default on a read.
                RegKey = RegKey.OpenSubKey(SubKey, bWrite);
                if (bWrite)
                {
                    RegKey.SetValue(ValueToAccess, (ValueKind == Microsoft.Win32.RegistryValueKind.String) ? Val.ToString() : Val, ValueKind);
                    rValue = Val;
                }
                else
                {
                    // Read key value, return default if requested value doen't exist.
                    rValue = RegKey.GetValue(ValueToAccess, Val);
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.Message);
                if (bWrite)
                {
                    try
                    {
                        string tempSubKey = SubKey;
                        string partialSubKey;
                        int slashIndex;
                        bool no_error = false;
                        RegKey = OldRegKey;
                        // Walks SubKey one backslash-separated segment at a time, creating and
                        // opening each level in turn. For "A\B\C" the order is A, then A\B, then
                        // A\B\C. This is needed because OpenSubKey with write access only succeeds
                        // on an existing key.
                        do
                        {
                            no_error = false;
                            slashIndex = tempSubKey.IndexOf("\\");
                            if (slashIndex >= 0)
                            {
                                partialSubKey = tempSubKey.Substring(0, slashIndex);
                                tempSubKey = tempSubKey.Substring(slashIndex + 1);
                            }
                            else if (tempSubKey.Length > 0)
                            {
                                partialSubKey = tempSubKey;
                            }
                            else partialSubKey = "";
                            if (partialSubKey.Length > 0)
                            {
                                RegKey.CreateSubKey(partialSubKey);
                                RegKey = RegKey.OpenSubKey(partialSubKey, true);
                                no_error = true;    // No exception, continue
                            }
                        }
                        while (slashIndex >= 0);
                        // no_error reflects only the last segment. When that segment is empty the
                        // value is not written and rValue stays null, which shows the error box.
                        if (no_error)
                        {
                            RegKey.SetValue(ValueToAccess, (ValueKind == Microsoft.Win32.RegistryValueKind.String) ? Val.ToString() : Val, ValueKind);
                            rValue = Val;
                        }
                    }
                    catch (System.Exception e2)
                    {
                        System.Console.WriteLine(e2.Message);
                        System.Windows.Forms.MessageBox.Show("Error creating registry SubKeys:\n" + e2.Message);
                    }
                }
                else
                {
                    // When a read fails, the caller's current value is returned as the default, so
                    // the settings are left unchanged.
                    rValue = Val;
                }
            }
            if (rValue == null)
            {
                System.Windows.Forms.MessageBox.Show("Error in Accessing Registry.", "Registry Read/Write Error.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return rValue;
        }
    }
}
