/*
 * Implements cut, copy and paste of well setup data on the plate grid, plus helpers that copy well
 * info between controls and into the main form's setup list. CopyWellInfo is the core step: it
 * moves setup fields from one well control to another, rewrites names that end in the source
 * well's label so they carry the destination's label, and marks the destination dirty when a value
 * changes. CopySelectedWells fills the main form's CopyWellInfoControlList, and PasteSelectedWells
 * reads it back. Before changing anything, both cut and paste refill the main form's
 * UndoWellInfoControlList with copies of the affected wells. When 21 CFR 11 functionality is
 * enabled, cut and paste also write one log entry per changed field through the main form's
 * functionality manager.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
    {
        #region Public methods
        /// <summary>
        /// This public method can be used to copy relevant data from source 
        /// well info control to destination well info control.
        /// </summary>
        /// <param name="sourceWellCtrl">Well info control being copied.</param>
        /// <param name="destinationWellCtrl">Well info control receiving the copy.</param>
        //Take note, with the changes to the way the well info control works,
        //we need to have a way to replicate all parameters.
        public void CopyWellInfo(QSWellInfoCtrl sourceWellCtrl, QSWellInfoCtrl destinationWellCtrl)
        {
            // A null on either side makes the call a silent no-op, so callers get no signal that
            // nothing was copied.
            if (sourceWellCtrl == null || destinationWellCtrl == null)
            {
                return;
            }

            // When Equals reports that source and destination are the same control, nothing is
            // rewritten and the destination's dirty flag is left as it was.
            if (destinationWellCtrl != null && destinationWellCtrl.Equals(sourceWellCtrl) == false)
            {
				// First, process the well's sample name.

				int iNumberOfDigitsForVersionSeparator = 3;
				// This flag is set once a label-based rewrite has been applied, so the verbatim
				// fallback runs only when no scheme matched. It is reset before each of the
				// channel target names is processed.
				bool bIsOldSampleNameProcessed = false;

				string sSampleName = sourceWellCtrl.w.SampleName;
				string sNewSampleName;
				string sSeparator;

				// A name shorter than three characters cannot carry a three-character suffix, so
				// it goes straight to the verbatim copy below.
				if (sSampleName.Length >= iNumberOfDigitsForVersionSeparator)
				{
					// The name is split into a stem and its last three characters. For example, a
					// name of length 8 gives a 5-character stem and a 3-character tail.
					sNewSampleName = sSampleName.Substring(0, sSampleName.Length - iNumberOfDigitsForVersionSeparator);
					sSeparator = sSampleName.Substring(sSampleName.Length - iNumberOfDigitsForVersionSeparator, iNumberOfDigitsForVersionSeparator);
					// This matches only when the source label is exactly three characters long and
					// the name ends with it. With source label S and destination label D, the name
					// "Mix" + S becomes "Mix" + D, so a name keyed to its well stays keyed to the
					// new well after the copy.
					if (sSeparator == sourceWellCtrl.w.FixedLabel)
					{
						// Dirty is only ever raised in this method, never cleared. A copy that
						// changes nothing keeps whatever flag the destination already had.
						if (destinationWellCtrl.SampleName != (sNewSampleName + destinationWellCtrl.w.FixedLabel))
							destinationWellCtrl.dirty = true;
						
						// The control property and the Well field are both set, so the displayed
						// name and the stored data agree.
						destinationWellCtrl.SampleName = sNewSampleName + destinationWellCtrl.w.FixedLabel;
						destinationWellCtrl.w.SampleName = sNewSampleName + destinationWellCtrl.w.FixedLabel;
						
						bIsOldSampleNameProcessed = true;
					}
				}

				// No suffix match, so the sample name is copied unchanged. Sample names get no
				// two-digit scheme, unlike the target names below.
				if (bIsOldSampleNameProcessed == false)
				{
					if (destinationWellCtrl.SampleName != sourceWellCtrl.w.SampleName)
						destinationWellCtrl.dirty = true;
					
					destinationWellCtrl.SampleName = sourceWellCtrl.w.SampleName;
					destinationWellCtrl.w.SampleName = sourceWellCtrl.w.SampleName;
				}

				// Second, process the channel 1 target name and type.

                if (destinationWellCtrl.w.AssayType[0] != sourceWellCtrl.w.AssayType[0])
                    destinationWellCtrl.dirty = true;
                // The type is copied before SetTargetTypeImage runs, so the image is chosen from
                // the new value.
                destinationWellCtrl.w.AssayType[0] = sourceWellCtrl.w.AssayType[0];
                MainForm.QSMainForm.QSWellEditorForm1.SetTargetTypeImage(destinationWellCtrl, "Ch1");
				
				// Process the channel 1 target name using the necessary replication method.
                
				sSampleName = sourceWellCtrl.w.AssayTarget[0];
				// The channel 1 target name tries three schemes in order: the three-character
				// label suffix, then a two-digit number tied to the label, then a verbatim copy.
				bIsOldSampleNameProcessed = false;
				if (sSampleName.Length >= iNumberOfDigitsForVersionSeparator)
				{
					// Try new scheme 1st.
					iNumberOfDigitsForVersionSeparator = 3;
					sNewSampleName = sSampleName.Substring(0, sSampleName.Length - iNumberOfDigitsForVersionSeparator);
					sSeparator = sSampleName.Substring(sSampleName.Length - iNumberOfDigitsForVersionSeparator, iNumberOfDigitsForVersionSeparator);
					if (sSeparator == sourceWellCtrl.w.FixedLabel)
					{
						if (destinationWellCtrl.w.AssayTarget[0] != sNewSampleName + destinationWellCtrl.w.FixedLabel)
							destinationWellCtrl.dirty = true;

						destinationWellCtrl.w.AssayTarget[0] = sNewSampleName + destinationWellCtrl.w.FixedLabel;
						destinationWellCtrl.FAMSampleName = sNewSampleName + destinationWellCtrl.w.FixedLabel;
						bIsOldSampleNameProcessed = true;
					}
				}

				// Second scheme: the last two characters are treated as a number derived from the
				// source label.
				if (bIsOldSampleNameProcessed == false &&
					sSampleName.Length >= 2)
				{
					iNumberOfDigitsForVersionSeparator = 2;
					sNewSampleName = sSampleName.Substring(0, sSampleName.Length - iNumberOfDigitsForVersionSeparator);
					sSeparator = sSampleName.Substring(sSampleName.Length - 2);
					int iSeparator = -1;
					// If the last two characters do not parse as an integer, the flag stays false
					// and the verbatim copy runs.
					if (int.TryParse(sSeparator, out iSeparator))
					{
						// The number must equal ConvertToInt of the source label plus one. For
						// example, if the source label converts to 4, a trailing "05" matches. If
						// the destination label converts to 7, "Probe05" becomes "Probe08".
						if (iSeparator == (Well.ConvertToInt(sourceWellCtrl.w.FixedLabel) + 1))
						{
							iSeparator = Well.ConvertToInt(destinationWellCtrl.w.FixedLabel) + 1;

							// D2 pads the number to at least two digits: 8 becomes "08", while 100
							// stays "100" and makes the result one character longer.
							if (destinationWellCtrl.w.AssayTarget[0] != (sNewSampleName + iSeparator.ToString("D2")))
								destinationWellCtrl.dirty = true;

							destinationWellCtrl.w.AssayTarget[0] = sNewSampleName + iSeparator.ToString("D2");
							destinationWellCtrl.FAMSampleName = sNewSampleName + iSeparator.ToString("D2");
							bIsOldSampleNameProcessed = true;
						}
					}
				}

				// No scheme matched, so the target name is copied as is.
				if (bIsOldSampleNameProcessed == false)
				{
					if (destinationWellCtrl.w.AssayTarget[0] != sourceWellCtrl.w.AssayTarget[0])
						destinationWellCtrl.dirty = true;

					destinationWellCtrl.w.AssayTarget[0] = sourceWellCtrl.w.AssayTarget[0];
					// FAMSampleName mirrors the channel 1 target on the control, so it is kept
					// equal to AssayTarget[0] in every branch.
					destinationWellCtrl.FAMSampleName = sourceWellCtrl.w.AssayTarget[0];
				}



                /////////////////////////////////////////////////////////////////////////
                // Same as above, for second channel.

                if (destinationWellCtrl.w.AssayType[1] != sourceWellCtrl.w.AssayType[1])
                    destinationWellCtrl.dirty = true;
                // Channel 2 repeats the channel 1 steps on index 1, with the image refreshed for
                // "Ch2".
                destinationWellCtrl.w.AssayType[1] = sourceWellCtrl.w.AssayType[1];
                MainForm.QSMainForm.QSWellEditorForm1.SetTargetTypeImage(destinationWellCtrl, "Ch2");

				// Process the channel 2 target name using the necessary replication method.

				sSampleName = sourceWellCtrl.w.AssayTarget[1];
				bIsOldSampleNameProcessed = false;
				// Same three-scheme order as channel 1, with the suffix length written as the
				// literal 3.
				if (sSampleName.Length >= 3)
				{
					// Try new scheme 1st.
					iNumberOfDigitsForVersionSeparator = 3;
					sNewSampleName = sSampleName.Substring(0, sSampleName.Length - iNumberOfDigitsForVersionSeparator);
					sSeparator = sSampleName.Substring(sSampleName.Length - iNumberOfDigitsForVersionSeparator, iNumberOfDigitsForVersionSeparator);
					if (sSeparator == sourceWellCtrl.w.FixedLabel)
					{
						if (destinationWellCtrl.w.AssayTarget[1] != sNewSampleName + destinationWellCtrl.w.FixedLabel)
							destinationWellCtrl.dirty = true;

						destinationWellCtrl.w.AssayTarget[1] = sNewSampleName + destinationWellCtrl.w.FixedLabel;
						// VICSampleName mirrors the channel 2 target on the control, so it is kept
						// equal to AssayTarget[1] in every branch.
						destinationWellCtrl.VICSampleName = sNewSampleName + destinationWellCtrl.w.FixedLabel;
						bIsOldSampleNameProcessed = true;
					}
				}

				if (bIsOldSampleNameProcessed == false &&
					sSampleName.Length >= 2)
				{
					iNumberOfDigitsForVersionSeparator = 2;
					sNewSampleName = sSampleName.Substring(0, sSampleName.Length - iNumberOfDigitsForVersionSeparator);
					sSeparator = sSampleName.Substring(sSampleName.Length - 2);
					int iSeparator = -1;
					if (int.TryParse(sSeparator, out iSeparator))
					{
						// Same rule as channel 1: the trailing number must be the source label's
						// ConvertToInt value plus one, and it is replaced with the destination's
						// value plus one.
						if (iSeparator == (Well.ConvertToInt(sourceWellCtrl.w.FixedLabel) + 1))
						{
							iSeparator = Well.ConvertToInt(destinationWellCtrl.w.FixedLabel) + 1;

							if (destinationWellCtrl.w.AssayTarget[1] != (sNewSampleName + iSeparator.ToString("D2")))
								destinationWellCtrl.dirty = true;

							destinationWellCtrl.w.AssayTarget[1] = sNewSampleName + iSeparator.ToString("D2");
							destinationWellCtrl.VICSampleName = sNewSampleName + iSeparator.ToString("D2");
							bIsOldSampleNameProcessed = true;
						}
					}
				}

				// Verbatim fallback for channel 2.
				if (bIsOldSampleNameProcessed == false)
				{
					if (destinationWellCtrl.w.AssayTarget[1] != sourceWellCtrl.w.AssayTarget[1])
						destinationWellCtrl.dirty = true;

					destinationWellCtrl.w.AssayTarget[1] = sourceWellCtrl.w.AssayTarget[1];
					destinationWellCtrl.VICSampleName = sourceWellCtrl.w.AssayTarget[1];
				}

                // Process experiment selection.
                if (destinationWellCtrl.w.ExperimentType != sourceWellCtrl.w.ExperimentType)
                    destinationWellCtrl.dirty = true;
                // The experiment type is copied together with the name and colors below, so the
                // destination ends up with the source's complete experiment selection.
                destinationWellCtrl.w.ExperimentType = sourceWellCtrl.w.ExperimentType;

                if (destinationWellCtrl.w.ExperimentName != sourceWellCtrl.w.ExperimentName)
                    destinationWellCtrl.dirty = true;

                // The name is stored both in the Well data and on the control, matching the way
                // the sample name is handled.
                destinationWellCtrl.w.ExperimentName = sourceWellCtrl.w.ExperimentName;
                destinationWellCtrl.ExperimentName = sourceWellCtrl.w.ExperimentName;
                // The colors are copied without a dirty check, so a difference only in color does
                // not mark the destination dirty.
                destinationWellCtrl.w.ExperimentForegroundColor = sourceWellCtrl.w.ExperimentForegroundColor;
                destinationWellCtrl.w.ExperimentBackgroundColor = sourceWellCtrl.w.ExperimentBackgroundColor;
                
                // The image is refreshed after name and colors are in place, so it is built from
                // the copied experiment.
                MainForm.QSMainForm.SetExperimentImage(destinationWellCtrl);

                // Process save raw data selection.
                if (destinationWellCtrl.w.SaveRawData != sourceWellCtrl.w.SaveRawData)
                    destinationWellCtrl.dirty = true;
                // SaveRawData is kept on both the Well data and the control, like the other
                // displayed fields.
                destinationWellCtrl.w.SaveRawData = sourceWellCtrl.w.SaveRawData;
                destinationWellCtrl.SaveRawData = sourceWellCtrl.w.SaveRawData;

                // SuperMix, cartridge, droplet volume and gating mask are set only on the Well
                // data. Each one still raises dirty when it differs.
                if (destinationWellCtrl.w.SuperMix != sourceWellCtrl.w.SuperMix)
                    destinationWellCtrl.dirty = true;
                destinationWellCtrl.w.SuperMix = sourceWellCtrl.w.SuperMix;

                if (destinationWellCtrl.w.DropletGeneratorCartridge != sourceWellCtrl.w.DropletGeneratorCartridge)
                    destinationWellCtrl.dirty = true;
                destinationWellCtrl.w.DropletGeneratorCartridge = sourceWellCtrl.w.DropletGeneratorCartridge;

                if (destinationWellCtrl.w.DropletVolume != sourceWellCtrl.w.DropletVolume)
                    destinationWellCtrl.dirty = true;
                destinationWellCtrl.w.DropletVolume = sourceWellCtrl.w.DropletVolume;

                if (destinationWellCtrl.w.ProductionGatingMask != sourceWellCtrl.w.ProductionGatingMask)
                    destinationWellCtrl.dirty = true;
                destinationWellCtrl.w.ProductionGatingMask = sourceWellCtrl.w.ProductionGatingMask;
            }
        }


        /// <summary>
        /// This public method allows us to copy all the well entries of SourceList to 
        /// DestinationList; accomplished by copying each well control.  
        /// </summary>
        /// <param name="SourceList">List of wells being copied over to DestinationList.</param>
        /// <param name="DestinationList">List of wells receiving the well entries from SourceList.</param>
        public void CopyWellCtrlInfoList(List<QSWellInfoCtrl> SourceList, List<QSWellInfoCtrl> DestinationList)
        {
            // Passing the same list object as both arguments does nothing.
            if (SourceList.Equals(DestinationList) == false)
            {
                // Slots are paired by index. DestinationList must have at least SourceList.Count
                // entries, because it is indexed with the same index.
                for (int index = 0; index < SourceList.Count; index++)
                {
                    // Null source slots are skipped and leave the matching destination slot
                    // untouched.
                    if (SourceList[index] != null)
                    {
                        if (DestinationList[index] == null)
                        {
                            // An empty destination slot gets a new control built from the source's
                            // FixedLabel before the copy.
                            DestinationList[index] = new QSWellInfoCtrl(SourceList[index].w.FixedLabel);
                        }

                        // This uses the control's own Copy rather than CopyWellInfo, so labels in
                        // names are not rewritten and dirty is not touched here.
                        DestinationList[index].Copy(SourceList[index]);
                    }
                }
            }
        }

        /// <summary>
        /// Pushes each control's Well data into the main form's SetupList at the same index.
        /// SetupList must be at least as long as SourceList.
        /// </summary>
        public void CopyCtrlWellInfoToSetupList(List<QSWellInfoCtrl> SourceList)
        {
            Well w;
            for (int index = 0; index < SourceList.Count; index++)
            {
                // Null controls are skipped, so their SetupList entries keep their previous data.
                if (SourceList[index] != null)
                {
                    w = (Well)(MainForm.QSMainForm.SetupList[index]);
                    // Copy is called on the setup Well in place, so the SetupList entry object
                    // itself is kept.
                    w.Copy(SourceList[index].w);
                }
            }
        }
        
        /// <summary>
        /// This method will cut selected wells and properly update the database to reflect these changes.
        /// </summary>
        private void CutSelectedWells()
        {
            int i=0, j=0;
            // The bounds start inverted (min at the grid maximum of 8 rows by 12 columns, max at
            // 1), so the first position narrows them. With an empty selection, min stays above max
            // and the undo loop below adds nothing.
            int minRow = 8, minCol = 12;
            int maxRow = 1, maxCol = 1;
            Point p;
            for (i=0; i < selectedPlateWellList.Count; i++)
            {
                // Here the row comes from Y and the column from X.
                p = selectedPlateWellList[i].position;
                int row = p.Y;
                int col = p.X;
                minRow = Math.Min(minRow, row);
                minCol = Math.Min(minCol, col);
                maxRow = Math.Max(maxRow, row);
                maxCol = Math.Max(maxCol, col);
            }

            // The undo list is created on first use and emptied each time, so it holds only the
            // state from before the latest cut or paste.
            if (MainForm.QSMainForm.UndoWellInfoControlList == null)
            {
                MainForm.QSMainForm.UndoWellInfoControlList = new List<QSWellInfoCtrl>();
            }
            MainForm.QSMainForm.UndoWellInfoControlList.Clear();

            QSWellInfoCtrl ctrl = null, undoCtrl = null;
            // The undo snapshot covers the whole bounding rectangle of the selection, including
            // any unselected wells inside it.
            for (i=minRow; i <= maxRow; i++)
            {
                for (j=minCol; j <= maxCol; j++)
                {
                    // TableLayoutPanel.GetControlFromPosition takes the column first and the row
                    // second, which is why j comes before i.
                    undoCtrl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i);
                    // The snapshot is a new control: Copy takes the full control state, then
                    // CopyWellInfo reapplies the setup fields and refreshes its images.
                    ctrl = new QSWellInfoCtrl(undoCtrl.w.FixedLabel);
                    ctrl.Copy(undoCtrl);
                    CopyWellInfo((QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i), ctrl);
                    MainForm.QSMainForm.UndoWellInfoControlList.Add(ctrl);
                }
            }
            
            // The enabled state is read once and used for both the summary entry and the per-field
            // entries.
            bool loggingEnabled = QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled;
            string info = "";
            if (loggingEnabled)
            {                        
                // This builds a single summary of the wells that hold setup data or a
                // concentration. For example, with A and B qualifying out of three selected wells,
                // the result is "Wells - A, B".
                for (i = 0; i < selectedPlateWellList.Count; i++)
                {
                    QSWellInfoCtrl wellCtrl = selectedPlateWellList[i];
                    if (!wellCtrl.w.IsSetupDataBlank() || wellCtrl.FAMConcentrationValue != string.Empty || wellCtrl.VICConcentrationValue != string.Empty)
                    {
                        if (info == "")
                        {
                            // The plural wording depends on how many wells are selected, not on
                            // how many qualified.
                            if (selectedPlateWellList.Count > 1)
                                info = String.Format("Wells - {0}", wellCtrl.w.FixedLabel);
                            else
                                info = String.Format("Well - {0}", wellCtrl.w.FixedLabel);
                        }
                        else
                        {
                            info += String.Format(", {0}", wellCtrl.w.FixedLabel);
                        }
                    }
                }
                MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(string.Format("Deleting setup info for {0}.", info));  
            }
           
            int SetupIndex = 0;
            // For each well, the old values are logged before ResetWellInfoCtrl clears them.
            // Swapping the order would log empty before-values.
            for (i = 0; i < selectedPlateWellList.Count; i++)
            {
                if (loggingEnabled)
                {
                    Well well = selectedPlateWellList[i].w;
                    // Only non-empty fields are logged, and each is reported as changing to an
                    // empty string.
                    if (!String.IsNullOrEmpty(well.SampleName))
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                            String.Format("Sample name changed from '{0}' to '{1}' for well {2}.", well.SampleName, "", well.FixedLabel));                        
                    }

                    if (!String.IsNullOrEmpty(well.AssayTarget[0]))
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                            String.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.", well.AssayTarget[0], "", well.FixedLabel));
                    }

                    // A type that is null or already Type_NotUsed is treated as unset and not
                    // logged. Otherwise it is reported as changing to Type_NotUsed.
                    if (well.AssayType[0] != null && !well.AssayType[0].Equals(Well.Type_NotUsed))
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                            String.Format("Ch1 target type changed from '{0}' to '{1}' for well {2}.", well.AssayType[0], Well.Type_NotUsed, well.FixedLabel));

                    }

                    if (!String.IsNullOrEmpty(well.AssayTarget[1]))
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                            String.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.", well.AssayTarget[1], "", well.FixedLabel));                        
                    }

                    if (well.AssayType[1] != null && !well.AssayType[1].Equals(Well.Type_NotUsed))
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                            String.Format("Ch2 target type changed from '{0}' to '{1}' for well {2}.", well.AssayType[1], Well.Type_NotUsed, well.FixedLabel));
                    }

                    // The experiment change is logged by name, although the message calls it the
                    // experiment type.
                    if (!String.IsNullOrEmpty(well.ExperimentName))
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                            String.Format("Experiment type changed from '{0}' to '{1}' for well {2}.", well.ExperimentName, "", well.FixedLabel));
                    }

                    // Concentrations are read from the control, not from the Well data.
                    if (!String.IsNullOrEmpty(selectedPlateWellList[i].FAMConcentrationValue))
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                            String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                            "Ch1", selectedPlateWellList[i].FAMConcentrationValue, "", well.FixedLabel));
                    }

                    if (!String.IsNullOrEmpty(selectedPlateWellList[i].VICConcentrationValue))
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                            String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                            "Ch2", selectedPlateWellList[i].VICConcentrationValue, "", well.FixedLabel));
                    }                     
                }
                // The visible control is reset first. Its Well's FixedLabel is still read
                // afterwards to locate the setup entry.
                ResetWellInfoCtrl(selectedPlateWellList[i], false);
                // With no setup list loaded, only the control is reset.
                if (MainForm.QSMainForm.SetupList != null)
                {
                    // The setup entry is found by label, not by grid position, then cleared except
                    // for its well name.
                    SetupIndex = MainForm.QSMainForm.FindSetupIndex(selectedPlateWellList[i].w.FixedLabel);
                    ((Well)(MainForm.QSMainForm.SetupList[SetupIndex])).ResetSetupExceptWellName();
                }
                // Every selected well is marked dirty, even one that was already blank.
                selectedPlateWellList[i].dirty = true;
            }
        }

        /// <summary>
        /// This method will copy selected wells and make a copy of these wells in the CopyWellInfoControlList.
        /// in case the user wants to paste them somewhere else.
        /// </summary>
        private void CopySelectedWells()
        {
            // The clipboard list is reused across copies and emptied each time, so a new copy
            // replaces the previous one completely.
            if (MainForm.QSMainForm.CopyWellInfoControlList == null)
            {
                MainForm.QSMainForm.CopyWellInfoControlList = new List<QSWellInfoCtrl>();
            }
            MainForm.QSMainForm.CopyWellInfoControlList.Clear();

            QSWellInfoCtrl ctrl = null;
            // The entries are kept in selection order, and PasteSelectedWells reads their
            // positions.
            for (int i= 0; i < selectedPlateWellList.Count; i++)
            {
                // Each entry is a new control built from the well's label and filled through
                // CopyWellInfo. Because the labels match, names keep their suffixes unchanged.
                ctrl = new QSWellInfoCtrl(selectedPlateWellList[i].w.FixedLabel);
                CopyWellInfo(selectedPlateWellList[i], ctrl);
                MainForm.QSMainForm.CopyWellInfoControlList.Add(ctrl);
            }
        }

        /// <summary>
        /// This method pastes wells from CopyWellInfoControlList into the selected wells.
        /// </summary>
        private void PasteSelectedWells()
        {
            // Pasting needs both an anchor well and a clipboard list. Without either, nothing
            // happens and the undo list is left intact.
            if ((lastSelectedControl != null) && (MainForm.QSMainForm.CopyWellInfoControlList != null))
            {
                int i = 0;
                // Find the min and max boudries of the selection set.
                int minRow = 8, minCol = 12;
                int maxRow =1, maxCol = 1;
                Point p;
                // This finds the clipboard's bounding corner, which is then aligned with the
                // anchor well.
                for (i = 0; i < MainForm.QSMainForm.CopyWellInfoControlList.Count; i++)
                {
                    p = MainForm.QSMainForm.CopyWellInfoControlList[i].position;
                    // In this method, row and col are read from X and Y respectively. The
                    // placement loop below reads positions the same way, so its offsets use the
                    // same pairing.
                    int row = p.X;
                    int col = p.Y;
                    minRow = Math.Min(minRow, row);
                    minCol = Math.Min(minCol, col);
                    maxRow = Math.Max(maxRow, row);
                    maxCol = Math.Max(maxCol, col);
                }
                
                if (MainForm.QSMainForm.UndoWellInfoControlList == null)
                {
                    MainForm.QSMainForm.UndoWellInfoControlList = new List<QSWellInfoCtrl>(); 
                } 
                MainForm.QSMainForm.UndoWellInfoControlList.Clear();

                QSWellInfoCtrl ctrl = null, undoCtrl = null;
                Well oldWell, newWell;
                oldWell = newWell = null;
                // More than one entry pastes the block relative to the anchor. Exactly one entry
                // is applied to every selected well. An empty clipboard only clears the undo list.
                if (MainForm.QSMainForm.CopyWellInfoControlList.Count > 1)  // Pasting multiple controls
                {
                    Point lastSelectedPoint = lastSelectedControl.position;
                    // The offset moves the clipboard's corner onto the anchor. For example, with
                    // min row 2 and min col 3 and an anchor giving rowdiff 3 and coldiff 1, an
                    // entry at (2,3) lands on (5,4) and one at (3,5) lands on (6,6).
                    int rowdiff = lastSelectedPoint.Y - minRow;
                    int coldiff = lastSelectedPoint.X - minCol;
                    for (i = 0; i < MainForm.QSMainForm.CopyWellInfoControlList.Count; i++)
                    {
                        p = MainForm.QSMainForm.CopyWellInfoControlList[i].position;
                        int row = p.X + rowdiff;
                        int col = p.Y + coldiff;
                        // Targets outside rows 1–8 or columns 1–12 are dropped silently, so a
                        // block pasted near an edge is clipped.
                        if ((row > 0) && (row <= 8) && (col > 0) && (col <= 12))
                        {
                            // The target is copied into a new control before it is overwritten,
                            // and that copy becomes its undo entry.
                            undoCtrl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(col, row);
                            ctrl = new QSWellInfoCtrl(undoCtrl.w.FixedLabel);
                            ctrl.Copy(undoCtrl);
                            string sname = "";
                            string ch1TargetName = "";
                            string ch1TargetType = "";
                            string ch2TargetName = "";
                            string ch2TargetType = "";
                            string expName = "";
                            string ch1Conc = "";
                            string ch2Conc = "";
                            bool wasBlank = false;
                            // The before-values are captured only when logging is enabled.
                            // Otherwise they stay empty strings and are never compared.
                            bool loggingEnabled = QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled;
                            if (loggingEnabled)
                            {
                                sname = undoCtrl.w.SampleName;
                                ch1TargetName = undoCtrl.w.AssayTarget[0];
                                ch1TargetType = undoCtrl.w.AssayType[0];
                                ch2TargetName = undoCtrl.w.AssayTarget[1];
                                ch2TargetType = undoCtrl.w.AssayType[1];
                                expName = undoCtrl.w.ExperimentName;
                                ch1Conc = undoCtrl.FAMConcentrationValue;
                                ch2Conc = undoCtrl.VICConcentrationValue;
                                wasBlank = undoCtrl.w.IsSetupDataBlank();
                            }

                            // Well objects are built from the target's data before the overwrite
                            // and from the clipboard entry, then handed to ReprocessWell.
                            oldWell = new Well(undoCtrl.w);
                            newWell = new Well(MainForm.QSMainForm.CopyWellInfoControlList[i].w);

                            CopyWellInfo(undoCtrl, ctrl);
                            MainForm.QSMainForm.UndoWellInfoControlList.Add(ctrl);
                            // The clipboard entry is written into the live grid control. Names
                            // ending in the entry's label are rewritten to the target's label by
                            // CopyWellInfo.
                            CopyWellInfo(MainForm.QSMainForm.CopyWellInfoControlList[i], undoCtrl);
                            // ReprocessWell runs after the paste, so the target already holds the
                            // new data when it is called.
                            MainForm.QSMainForm.ReprocessWell(oldWell, newWell, undoCtrl);

                            if (loggingEnabled)
                            {
                                // "Adding setup info" is logged only when the well went from blank
                                // to having setup data.
                                if (wasBlank && !undoCtrl.w.IsSetupDataBlank())
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Adding setup info for Well {0}.", undoCtrl.w.FixedLabel));
                                }

                                // Each field is compared after the paste, so one entry is written
                                // only for each value that actually changed.
                                if (sname != undoCtrl.w.SampleName)
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Sample name changed from '{0}' to '{1}' for well {2}.", sname, undoCtrl.w.SampleName, undoCtrl.w.FixedLabel));
                                }

                                if (ch1TargetName != undoCtrl.w.AssayTarget[0])
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.", ch1TargetName, undoCtrl.w.AssayTarget[0], undoCtrl.w.FixedLabel));
                                }

                                if (ch1TargetType != undoCtrl.w.AssayType[0])
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Ch1 target type changed from '{0}' to '{1}' for well {2}.", ch1TargetType, undoCtrl.w.AssayType[0], undoCtrl.w.FixedLabel));
                                }

                                if (ch2TargetName != undoCtrl.w.AssayTarget[1])
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.", ch2TargetName, undoCtrl.w.AssayTarget[1], undoCtrl.w.FixedLabel));
                                }

                                if (ch2TargetType != undoCtrl.w.AssayType[1])
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Ch2 target type changed from '{0}' to '{1}' for well {2}.", ch2TargetType, undoCtrl.w.AssayType[1], undoCtrl.w.FixedLabel));
                                }

                                if (expName != undoCtrl.w.ExperimentName)
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Experiment type changed from '{0}' to '{1}' for well {2}.", expName, undoCtrl.w.ExperimentName, undoCtrl.w.FixedLabel));
                                }

                                // Concentrations are compared on the control after ReprocessWell,
                                // so any change it made to them is logged too.
                                if (ch1Conc != undoCtrl.FAMConcentrationValue)
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.", 
                                        "Ch1", ch1Conc, undoCtrl.FAMConcentrationValue, undoCtrl.w.FixedLabel));
                                }

                                if (ch2Conc != undoCtrl.VICConcentrationValue)
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                                        "Ch2", ch2Conc, undoCtrl.VICConcentrationValue, undoCtrl.w.FixedLabel));
                                }
                            }
                        }
                    }
                }
                else if (MainForm.QSMainForm.CopyWellInfoControlList.Count == 1)  // Copying one control to multiple
                {
                        if (MainForm.QSMainForm.UndoWellInfoControlList == null)
                        {
                            MainForm.QSMainForm.UndoWellInfoControlList = new List<QSWellInfoCtrl>();
                        }
                        MainForm.QSMainForm.UndoWellInfoControlList.Clear();

                        // Every selected well receives the single clipboard entry. Label-suffixed
                        // names are rewritten for each target.
                        for (i = 0; i < selectedPlateWellList.Count; i++)
                        {
                            ctrl = new QSWellInfoCtrl(selectedPlateWellList[i].w.FixedLabel);
                            // The undo copy takes the full control state, then CopyWellInfo
                            // reapplies the setup fields, as in the cut snapshot.
                            ctrl.Copy(selectedPlateWellList[i]);
                            CopyWellInfo(selectedPlateWellList[i], ctrl);
                            string sname = "";
                            string ch1TargetName = "";
                            string ch1TargetType = "";
                            string ch2TargetName = "";
                            string ch2TargetType = "";
                            string expName = "";
                            string ch1Conc = "";
                            string ch2Conc = "";
                            bool wasBlank = false;
                            bool loggingEnabled = QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled;
                            if (loggingEnabled)
                            {
                                sname = selectedPlateWellList[i].w.SampleName;
                                ch1TargetName = selectedPlateWellList[i].w.AssayTarget[0];
                                ch1TargetType = selectedPlateWellList[i].w.AssayType[0];
                                ch2TargetName = selectedPlateWellList[i].w.AssayTarget[1];
                                ch2TargetType = selectedPlateWellList[i].w.AssayType[1];
                                expName = selectedPlateWellList[i].w.ExperimentName;
                                ch1Conc = selectedPlateWellList[i].FAMConcentrationValue;
                                ch2Conc = selectedPlateWellList[i].VICConcentrationValue;
                                wasBlank = selectedPlateWellList[i].w.IsSetupDataBlank();
                            }

                            oldWell = new Well(selectedPlateWellList[i].w);
                            // A new Well is built from entry 0 on each pass, so each ReprocessWell
                            // call gets its own object.
                            newWell = new Well(MainForm.QSMainForm.CopyWellInfoControlList[0].w);
                            
                            // The undo entry is added before the paste overwrites the well, so it
                            // holds the pre-paste state.
                            MainForm.QSMainForm.UndoWellInfoControlList.Add(ctrl);
                            CopyWellInfo(MainForm.QSMainForm.CopyWellInfoControlList[0], selectedPlateWellList[i]);
                            
                            // The old and new Well objects were made before CopyWellInfo ran, so
                            // oldWell reflects the well as it was before the paste.
                            MainForm.QSMainForm.ReprocessWell(oldWell, newWell, selectedPlateWellList[i]);

                            if (loggingEnabled)
                            {
                                // The logging below follows the same before-and-after rules as the
                                // multi-entry branch.
                                if (wasBlank && !selectedPlateWellList[i].w.IsSetupDataBlank())
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Adding setup info for Well {0}.", selectedPlateWellList[i].w.FixedLabel));
                                }
                                if (sname != selectedPlateWellList[i].w.SampleName)
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Sample name changed from '{0}' to '{1}' for well {2}.", sname, selectedPlateWellList[i].w.SampleName, selectedPlateWellList[i].w.FixedLabel));
                                }

                                if (ch1TargetName != selectedPlateWellList[i].w.AssayTarget[0])
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.", ch1TargetName, selectedPlateWellList[i].w.AssayTarget[0], selectedPlateWellList[i].w.FixedLabel));
                                }

                                if (ch1TargetType != selectedPlateWellList[i].w.AssayType[0])
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Ch1 target type changed from '{0}' to '{1}' for well {2}.", ch1TargetType, selectedPlateWellList[i].w.AssayType[0], selectedPlateWellList[i].w.FixedLabel));
                                }

                                if (ch2TargetName != selectedPlateWellList[i].w.AssayTarget[1])
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.", ch2TargetName, selectedPlateWellList[i].w.AssayTarget[1], selectedPlateWellList[i].w.FixedLabel));
                                }

                                if (ch2TargetType != selectedPlateWellList[i].w.AssayType[1])
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Ch2 target type changed from '{0}' to '{1}' for well {2}.", ch2TargetType, selectedPlateWellList[i].w.AssayType[1], selectedPlateWellList[i].w.FixedLabel));
                                }

                                if (expName != selectedPlateWellList[i].w.ExperimentName)
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("Experiment type changed from '{0}' to '{1}' for well {2}.", expName, selectedPlateWellList[i].w.ExperimentName, selectedPlateWellList[i].w.FixedLabel));
                                }

                                if (ch1Conc != selectedPlateWellList[i].FAMConcentrationValue)
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                                        "Ch1", ch1Conc, selectedPlateWellList[i].FAMConcentrationValue, selectedPlateWellList[i].w.FixedLabel));
                                }

                                if (ch2Conc != selectedPlateWellList[i].VICConcentrationValue)
                                {
                                    MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(
                                        String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                                        "Ch2", ch2Conc, selectedPlateWellList[i].VICConcentrationValue, selectedPlateWellList[i].w.FixedLabel));
                                }
                            }
                        }
                }
            }
        }
        #endregion
    }
}
