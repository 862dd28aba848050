/*
 * Handles editing and keyboard work on a plate grid of well controls, and sizes that grid's cells.
 * The grid has 8 rows by 12 columns, plus a header row and a header column. Undo and Redo move
 * well states between MainForm.QSMainForm's UndoWellInfoControlList and RedoWellInfoControlList.
 * Each one pushes a snapshot of the current well onto the opposite list, restores the stored
 * state, has the main form reprocess the well and, when 21 CFR Part 11 auditing is on, logs each
 * changed field. The two key handlers update selectedPlateWellList and lastSelectedControl and
 * call into Undo, Redo and the copy, cut and paste methods. The resize handler gives the header
 * row and column any leftover pixels so that the well rows and columns all get equal whole-pixel
 * sizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSPlateCtrl : UserControl
    {
        /// <summary>
        /// Restores every well listed in the undo list and turns the states they replace into the
        /// redo list. A null undo list makes this a no-op. The undo list is emptied at the end, so
        /// one call consumes all of its entries, and a second Ctrl+Z does nothing until Redo
        /// refills the list.
        /// </summary>
        private void Undo()
        {
            //Implement Undo Feature.
            if (MainForm.QSMainForm.UndoWellInfoControlList == null)
                return;

            // wellToUndo is the live control on the grid. oldUndo is a detached snapshot of it
            // that becomes the redo entry. oldWell and wellAfteUndo are Well copies of the before
            // and after states that are handed to ReprocessWell.
            QSWellInfoCtrl wellToUndo = null;
            QSWellInfoCtrl oldUndo = null;
            Well oldWell = null;
            Well wellAfteUndo = null;

            //Create Redo List if not already exists.
            if (MainForm.QSMainForm.RedoWellInfoControlList == null)
                MainForm.QSMainForm.RedoWellInfoControlList = new List<QSWellInfoCtrl>();
            //Clear Redo List when new change is happening.
            if (MainForm.QSMainForm.UndoWellInfoControlList.Count > 0)
                MainForm.QSMainForm.RedoWellInfoControlList.Clear();
            //Loop thru all changed wells in undo list, create 
            //redo info and update the well again

            int index = 0;
            System.Drawing.Point pointInPlate;
            // Each entry identifies its grid cell only through its Well's FixedLabel, so entries
            // that share a label are applied one after another to the same control.
            for (int i = 0; i < MainForm.QSMainForm.UndoWellInfoControlList.Count; i++)
            {
                //Find well from well list.
                //Convert the position to point on wellinfoctrl
                index = Well.ConvertToInt(MainForm.QSMainForm.UndoWellInfoControlList[i].w.FixedLabel);
                // The label is turned into an index and then into a Point. The next line passes
                // Point.Y as the column and Point.X as the row to GetControlFromPosition.
                pointInPlate = Well.ConvertToRowColumn(index);

                wellToUndo = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(pointInPlate.Y, pointInPlate.X);
                // The snapshot is built and filled from the live control before anything on it
                // changes, so the redo entry holds the state that is about to be replaced.
                oldUndo = new QSWellInfoCtrl(wellToUndo.w.FixedLabel);
                oldUndo.Copy(wellToUndo);

                // 21 CFR Part 11 Functionality: Get values before they are changed
                String sSampleNameOld = "";
                String sChan1TargetNameOld = "";
                String sChan1TargetTypeOld = "";
                String sChan2TargetNameOld = "";
                String sChan2TargetTypeOld = "";
                String sExperimentName = "";
                String sChan1ConcentrationOld = "";
                String sChan2ConcentrationOld = "";
                // When auditing is off these strings stay empty and are never compared, because
                // the logging block below tests the same flag again.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    sSampleNameOld = wellToUndo.w.SampleName;
                    // Index 0 and index 1 of AssayTarget and AssayType are logged as channel 1 and
                    // channel 2, so the well must carry at least two entries in each array.
                    sChan1TargetNameOld = wellToUndo.w.AssayTarget[0];
                    sChan1TargetTypeOld = wellToUndo.w.AssayType[0];
                    sChan2TargetNameOld = wellToUndo.w.AssayTarget[1];
                    sChan2TargetTypeOld = wellToUndo.w.AssayType[1];
                    sExperimentName = wellToUndo.w.ExperimentName;
                    // Concentrations are read from the control's FAM and VIC values, not from the
                    // Well, so they are captured separately from the Well fields.
                    sChan1ConcentrationOld = wellToUndo.FAMConcentrationValue;
                    sChan2ConcentrationOld = wellToUndo.VICConcentrationValue;
                }
                //Get other required parameters.
                oldWell = new Well(wellToUndo.w);
                // oldWell is copied from the live well before it is overwritten. wellAfteUndo is
                // copied from the undo entry, so ReprocessWell receives both the state being left
                // and the state being entered.
                wellAfteUndo = new Well(MainForm.QSMainForm.UndoWellInfoControlList[i].w);
                //Undo.
                CopyWellInfo(wellToUndo, oldUndo);
                // The snapshot goes onto the redo list before the live control takes the undo
                // entry's values; done later, the redo entry would hold the restored state instead
                // of the replaced one.
                MainForm.QSMainForm.RedoWellInfoControlList.Add(oldUndo);
                CopyWellInfo(MainForm.QSMainForm.UndoWellInfoControlList[i], wellToUndo);
                //Reprocess well to update raw,retro,fit etc. 
                MainForm.QSMainForm.ReprocessWell(oldWell, wellAfteUndo, wellToUndo);

                // 21 CFR Part 11 Functionality: Update the log file with all changes
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled == true)
                {
                    // Log Sample name changes
                    if (sSampleNameOld != wellToUndo.w.SampleName)
                    {
                        // Each field that differs from its captured value produces one log line.
                        // For example, a sample name going from 'S1' back to 'S0' on well A1 logs
                        // a single sample-name entry, and fields that did not change log nothing.
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Sample name changed from '{0}' to '{1}' for well {2}.", sSampleNameOld, wellToUndo.w.SampleName, wellToUndo.w.FixedLabel));
                    }
                    // Log Ch1 Target Name changes 
                    if (sChan1TargetNameOld != wellToUndo.w.AssayTarget[0])
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.", sChan1TargetNameOld, wellToUndo.w.AssayTarget[0], wellToUndo.w.FixedLabel));
                    }
                    // Log Ch1 Target Type changes
                    if (sChan1TargetTypeOld != wellToUndo.w.AssayType[0])
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Ch1 target type changed from '{0}' to '{1}' for well {2}.", sChan1TargetTypeOld, wellToUndo.w.AssayType[0], wellToUndo.w.FixedLabel));
                    }
                    // Log Ch2 Target Name changes 
                    if (sChan2TargetNameOld != wellToUndo.w.AssayTarget[1])
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.", sChan2TargetNameOld, wellToUndo.w.AssayTarget[1], wellToUndo.w.FixedLabel));
                    }
                    // Log Ch2 Target Type changes
                    if (sChan2TargetTypeOld != wellToUndo.w.AssayType[1])
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Ch2 target type changed from '{0}' to '{1}' for well {2}.", sChan2TargetTypeOld, wellToUndo.w.AssayType[1], wellToUndo.w.FixedLabel));
                    }
                    // Log Experiment name changes 
                    if (sExperimentName != wellToUndo.w.ExperimentName)
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Experiment type changed from '{0}' to '{1}' for well {2}.", sExperimentName, wellToUndo.w.ExperimentName, wellToUndo.w.FixedLabel));
                    }
                    // Log Ch1 Copy Concentration Changes
                    if (sChan1ConcentrationOld != wellToUndo.FAMConcentrationValue)
                    {
                        // The same format string serves both channels. The channel name is passed
                        // in as the first argument, and channel 1 reports the FAM concentration.
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                            "Ch1", sChan1ConcentrationOld, wellToUndo.FAMConcentrationValue, wellToUndo.w.FixedLabel));
                    }
                    // Log Ch2 Copy Concentration Changes
                    if (sChan2ConcentrationOld != wellToUndo.VICConcentrationValue)
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                            "Ch2", sChan2ConcentrationOld, wellToUndo.VICConcentrationValue, wellToUndo.w.FixedLabel));
                    }
                }
            }

            // Clearing here leaves every restored state reachable only through the redo list,
            // which makes Undo and Redo alternate.
            MainForm.QSMainForm.UndoWellInfoControlList.Clear();
        }
        /// <summary>
        /// Mirror of Undo. It applies every entry in the redo list to its grid cell, pushes the
        /// replaced states onto the undo list and then empties the redo list. A null redo list
        /// makes this a no-op.
        /// </summary>
        private void Redo()
        {
            //Implement Redo Feature.
            if (MainForm.QSMainForm.RedoWellInfoControlList == null)
                return;

            // wellToRedo is the live control. oldRedo is its snapshot, which goes to the undo
            // list. redoWell holds the current state and undoWell the entry's state, and both are
            // passed to ReprocessWell in that order.
            QSWellInfoCtrl wellToRedo = null;
            QSWellInfoCtrl oldRedo = null;
            Well redoWell = null;
            Well undoWell = null;

            //Clear Undo List when new change is happening.
            if (MainForm.QSMainForm.RedoWellInfoControlList.Count > 0)
                MainForm.QSMainForm.UndoWellInfoControlList.Clear();

            //Loop thru all changed wells in redo list, create 
            //undo info and update the well again
            int index = 0;
            System.Drawing.Point pointInPlate;
            // Cells are located exactly as in Undo: the FixedLabel becomes an index, then a Point
            // whose Y is used as the column and X as the row.
            for (int i = 0; i < MainForm.QSMainForm.RedoWellInfoControlList.Count; i++)
            {
                //Find well from well list.
                //Convert the position to point on wellinfoctrl
                index = Well.ConvertToInt(MainForm.QSMainForm.RedoWellInfoControlList[i].w.FixedLabel);
                pointInPlate = Well.ConvertToRowColumn(index);

                wellToRedo = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(pointInPlate.Y, pointInPlate.X);
                // The snapshot is taken before the live control is changed, so the undo list gets
                // back the state that this redo replaces.
                oldRedo = new QSWellInfoCtrl(wellToRedo.w.FixedLabel);
                oldRedo.Copy(wellToRedo);

                // 21 CFR Part 11 Functionality: Get values before they are changed
                String sSampleNameOld = "";
                String sChan1TargetNameOld = "";
                String sChan1TargetTypeOld = "";
                String sChan2TargetNameOld = "";
                String sChan2TargetTypeOld = "";
                String sExperimentName = "";
                String sChan1ConcentrationOld = "";
                String sChan2ConcentrationOld = "";
                // Captured only when auditing is on; otherwise the values stay empty and the
                // logging block below is skipped.
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled)
                {
                    sSampleNameOld = wellToRedo.w.SampleName;
                    sChan1TargetNameOld = wellToRedo.w.AssayTarget[0];
                    sChan1TargetTypeOld = wellToRedo.w.AssayType[0];
                    sChan2TargetNameOld = wellToRedo.w.AssayTarget[1];
                    sChan2TargetTypeOld = wellToRedo.w.AssayType[1];
                    sExperimentName = wellToRedo.w.ExperimentName;
                    sChan1ConcentrationOld = wellToRedo.FAMConcentrationValue;
                    sChan2ConcentrationOld = wellToRedo.VICConcentrationValue;
                }

                //Get other required parameters.
                redoWell = new Well(wellToRedo.w);
                // Copies are made before any overwrite, because ReprocessWell needs the state
                // before and the state after.
                undoWell = new Well(MainForm.QSMainForm.RedoWellInfoControlList[i].w);
                //Redo.
                CopyWellInfo(wellToRedo, oldRedo);
                // Adding to the undo list before restoring keeps the pre-redo state available for
                // the next Undo.
                MainForm.QSMainForm.UndoWellInfoControlList.Add(oldRedo);
                CopyWellInfo(MainForm.QSMainForm.RedoWellInfoControlList[i], wellToRedo);
                //Reprocess well to update raw,retro,fit etc.
                MainForm.QSMainForm.ReprocessWell(redoWell, undoWell, wellToRedo);

                // 21 CFR Part 11 Functionality: Update the log file with all changes
                if (QS21CFR11FunctionalityManager.Is21CFR11FunctionalityEnabled == true)
                {
                    // Log Sample name changes
                    if (sSampleNameOld != wellToRedo.w.SampleName)
                    {
                        // One log line per changed field, in the same order and wording as in
                        // Undo.
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Sample name changed from '{0}' to '{1}' for well {2}.", sSampleNameOld, wellToRedo.w.SampleName, wellToRedo.w.FixedLabel));
                    }
                    // Log Ch1 Target Name changes 
                    if (sChan1TargetNameOld != wellToRedo.w.AssayTarget[0])
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Ch1 target name changed from '{0}' to '{1}' for well {2}.", sChan1TargetNameOld, wellToRedo.w.AssayTarget[0], wellToRedo.w.FixedLabel));
                    }
                    // Log Ch1 Target Type changes
                    if (sChan1TargetTypeOld != wellToRedo.w.AssayType[0])
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Ch1 target type changed from '{0}' to '{1}' for well {2}.", sChan1TargetTypeOld, wellToRedo.w.AssayType[0], wellToRedo.w.FixedLabel));
                    }
                    // Log Ch2 Target Name changes 
                    if (sChan2TargetNameOld != wellToRedo.w.AssayTarget[1])
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Ch2 target name changed from '{0}' to '{1}' for well {2}.", sChan2TargetNameOld, wellToRedo.w.AssayTarget[1], wellToRedo.w.FixedLabel));
                    }
                    // Log Ch2 Target Type changes
                    if (sChan2TargetTypeOld != wellToRedo.w.AssayType[1])
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Ch2 target type changed from '{0}' to '{1}' for well {2}.", sChan2TargetTypeOld, wellToRedo.w.AssayType[1], wellToRedo.w.FixedLabel));
                    }
                    // Log Experiment name changes 
                    if (sExperimentName != wellToRedo.w.ExperimentName)
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("Experiment type changed from '{0}' to '{1}' for well {2}.", sExperimentName, wellToRedo.w.ExperimentName, wellToRedo.w.FixedLabel));
                    }
                    // Log Ch1 Copy Concentration Changes
                    if (sChan1ConcentrationOld != wellToRedo.FAMConcentrationValue)
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                            "Ch1", sChan1ConcentrationOld, wellToRedo.FAMConcentrationValue, wellToRedo.w.FixedLabel));
                    }
                    // Log Ch2 Copy Concentration Changes
                    if (sChan2ConcentrationOld != wellToRedo.VICConcentrationValue)
                    {
                        MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.AddLogEntry(String.Format("{0} Concentration changed from '{1}' to '{2}' for well {3}.",
                             "Ch2", sChan2ConcentrationOld, wellToRedo.VICConcentrationValue, wellToRedo.w.FixedLabel));
                    }
                }
            }

            // Emptying the redo list means one call consumes all of its entries until the next
            // Undo refills it.
            MainForm.QSMainForm.RedoWellInfoControlList.Clear();
        }

        /// <summary>
        /// Shifts every selected well one cell in the arrow's direction, wrapping around the plate,
        /// and then swaps the old selection for the new one. Positions are 1-based, with X as
        /// column 1 to 12 and Y as row 1 to 8. Keys other than the four arrows leave each position
        /// unchanged.
        /// </summary>
        public void ChangeSetupSelectionBasedOnArrowKeys(Keys keyData)
        /*
         * Functionality to allow change of selections using arrow keys.
         */
        {
            int count = 0;
            Point tempPoint;
            List<QSWellInfoCtrl> newSelectedPlateWellList = new List<QSWellInfoCtrl>();

            count = 0;
            while (count < selectedPlateWellList.Count)
            {
                // Each new position is computed from the old one independently, so a multi-well
                // selection keeps its shape while it moves.
                tempPoint = selectedPlateWellList[count].position;

                //Going up in the same column
                if (keyData == Keys.Up)
                {
                    // Up walks backward through the plate in column order. From row 1 it goes to
                    // row 8 of the previous column, and from column 1 it goes to column 12. For
                    // example, X=1, Y=1 becomes X=12, Y=8.
                    tempPoint.Y -= 1;
                    if (tempPoint.Y == 0)
                    {
                        tempPoint.Y = 8;
                        tempPoint.X -= 1;
                        if (tempPoint.X == 0)
                        {
                            tempPoint.X = 12;
                        }
                    }    
                }
                else if (keyData == Keys.Down) //Going down in the same column
                {
                    // Down walks forward in column order. From row 8 it goes to row 1 of the next
                    // column, and column 12 wraps to column 1. For example, X=12, Y=8 becomes X=1,
                    // Y=1.
                    tempPoint.Y += 1;
                    if (tempPoint.Y == 9)
                    {
                        tempPoint.Y = 1;
                        tempPoint.X += 1;
                        if (tempPoint.X == 13)
                        {
                            tempPoint.X = 1;
                        }
                    }
                }
                else if (keyData == Keys.Left) //Going back in the current row
                {
                    // Left walks backward in row order. From column 1 it goes to column 12 of the
                    // previous row, and row 1 wraps to row 8. For example, X=1, Y=3 becomes X=12,
                    // Y=2.
                    tempPoint.X -= 1;
                    if (tempPoint.X == 0)
                    {
                        tempPoint.X = 12;
                        tempPoint.Y -= 1;
                        if (tempPoint.Y == 0)
                        {
                            tempPoint.Y = 8;
                        }
                    }
                }
                else if (keyData == Keys.Right) //Going forward in the current row
                {
                    // Right walks forward in row order. From column 12 it goes to column 1 of the
                    // next row, and row 8 wraps to row 1. For example, X=12, Y=8 becomes X=1, Y=1.
                    tempPoint.X += 1;
                    if (tempPoint.X == 13)
                    {
                        tempPoint.X = 1;
                        tempPoint.Y += 1;
                        if (tempPoint.Y == 9)
                        {
                            tempPoint.Y = 1;
                        }
                    }
                }

                // Because of the wrapping above, a position that started inside the grid stays at
                // X 1 to 12 and Y 1 to 8 here.
                if ((tempPoint.X > 0) && (tempPoint.Y >= 0))
                {
                    QSWellInfoCtrl tempWellInfo = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(tempPoint.X, tempPoint.Y);
                    // A target cell whose control has no Well is left out, so the new selection
                    // can be smaller than the old one.
                    if (tempWellInfo.w != null)
                    {
                        newSelectedPlateWellList.Add(tempWellInfo);
                    }
                }
                count++;
            }
            // The old wells are deselected before the new ones are selected, so a well that is in
            // both lists ends up selected. With nothing selected, nothing happens.
            if (selectedPlateWellList.Count > 0)
            {
                count = 0;
                while (count < selectedPlateWellList.Count)
                {
                    tempPoint = selectedPlateWellList[count].position;
                    QSWellInfoCtrl tempWellInfo = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(tempPoint.X, tempPoint.Y);
                    tempWellInfo.deselect();
                    count++;
                }
                selectedPlateWellList.Clear();
                // The list is replaced rather than refilled, so the cleared old list no longer
                // backs the selection.
                selectedPlateWellList = newSelectedPlateWellList;
                count = 0;
                while (count < selectedPlateWellList.Count)
                {
                    tempPoint = selectedPlateWellList[count].position;
                    QSWellInfoCtrl tempWellInfo = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(tempPoint.X, tempPoint.Y);
                    tempWellInfo.select();
                    count++;
                }
            }
        }

        /// <summary>
        /// Key handler for the plate's multi-well view. Arrow keys move the whole selection and
        /// also step lastSelectedControl with wrapping. Enter edits, Delete clears after a prompt,
        /// and Ctrl+C, V, X, Z and Y copy, paste, cut, undo and redo. It returns true when the key
        /// was handled.
        /// </summary>
        public bool HandlePlateCtrlMultiWellActions(Keys keyData)
        //Adding here the new handling of the keys.
        {
            bool functionalKey = false;

            //Changing of selections.
            if ((Control.ModifierKeys != Keys.Control) || (Control.ModifierKeys != Keys.Shift))
            {
                // Arrow keys move the whole selection here. The separate cursor,
                // lastSelectedControl, is moved further below.
                switch (keyData)
                {
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Up:
                    case Keys.Down:
                        ChangeSetupSelectionBasedOnArrowKeys(keyData);
                        break;
                    default: //Do nothing
                        break;
                }
            }

            // Stays at (0,0) when nothing has been selected yet. Every branch below checks
            // lastSelectedControl before using it, so that case moves or edits nothing.
            Point lastSelected = new Point(0, 0);


            if (lastSelectedControl != null)
            {
                lastSelected = lastSelectedControl.position;
            }

            if (keyData == Keys.Left)
            {
                if (lastSelectedControl != null)
                {
                    // Left wraps the cursor the same way as the selection. For example, X=1, Y=1
                    // goes to X=12, Y=8, and X=1, Y=5 goes to X=12, Y=4.
                    if ((lastSelected.X - 1) == 0)
                    {
                        lastSelected.X = 12;
                        if ((lastSelected.Y - 1) == 0)
                            lastSelected.Y = 8;
                        else
                            lastSelected.Y = lastSelected.Y - 1;
                    }
                    else
                        lastSelected.X = lastSelected.X - 1;
                    // The cursor is replaced by the control found at the new position; the
                    // selection list itself is not touched here.
                    lastSelectedControl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(lastSelected.X, lastSelected.Y);
                }
                functionalKey = true;
            }
            else if (keyData == Keys.Right)
            {
                if (lastSelectedControl != null)
                {
                    // Right from column 12 goes to column 1 of the next row, and from row 8 back
                    // to row 1. For example, X=12, Y=8 becomes X=1, Y=1.
                    if ((lastSelected.X + 1) == 13)
                    {
                        lastSelected.X = 1;
                        if ((lastSelected.Y + 1) == 9)
                        {
                            lastSelected.Y = 1;
                        }
                        else
                            lastSelected.Y = lastSelected.Y + 1;
                    }
                    else
                        lastSelected.X = lastSelected.X + 1;
                    lastSelectedControl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(lastSelected.X, lastSelected.Y);
                }
                functionalKey = true;
            }
            else if (keyData == Keys.Up)
            {
                if (lastSelectedControl != null)
                {
                    // Up from row 1 goes to row 8 of the previous column, and column 1 wraps to
                    // column 12.
                    if ((lastSelected.Y - 1) == 0)
                    {
                        lastSelected.Y = 8;
                        lastSelected.X = (lastSelected.X == 1) ? 12 : lastSelected.X - 1;
                    }
                    else
                        lastSelected.Y = lastSelected.Y - 1;
                    lastSelectedControl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(lastSelected.X, lastSelected.Y);
                }
                functionalKey = true;
            }
            else if (keyData == Keys.Down)
            {
                if (lastSelectedControl != null)
                {
                    // Down from row 8 goes to row 1 of the next column, and column 12 wraps to
                    // column 1.
                    if ((lastSelected.Y + 1) == 9)
                    {
                        lastSelected.Y = 1;
                        lastSelected.X = (lastSelected.X == 12) ? 1 : lastSelected.X + 1;
                    }
                    else
                        lastSelected.Y = lastSelected.Y + 1;
                    lastSelectedControl = (QSWellInfoCtrl)tableLayoutPanelPlateLayoutData.GetControlFromPosition(lastSelected.X, lastSelected.Y);
                }
                functionalKey = true;
            }
            else if (keyData == Keys.Return)
            {
                if (lastSelectedControl != null)
                {
                    // Enter opens editing at the cursor's position, taken before any move, because
                    // Enter does not move the cursor.
                    plateEditSelectWells(lastSelected.X, lastSelected.Y);
                }
                functionalKey = true;
            }
            else if (keyData == Keys.Delete)
            {
                bool blankWell = true;
                // For project files ending in "qlps", the audit manager must allow deletion.
                // Otherwise the key is reported as unhandled and nothing is cleared.
                if (MainForm.QSMainForm.PlateProjectFilename.EndsWith("qlps"))
                {
                    if (!MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserDeleteWells())
                    {
                        functionalKey = false;
                        return functionalKey;
                    }
                }

                // The loop stops at the first well that has setup data or a non-empty
                // concentration. An empty selection leaves blankWell true.
                foreach (QSWellInfoCtrl control in selectedPlateWellList)
                {
                    if (!control.w.IsSetupDataBlank() ||
                        (control.FAMConcentrationValue != string.Empty) ||
                        (control.VICConcentrationValue != string.Empty))
                    {
                        blankWell = false;
                        break;
                    }
                }
                // When every selected well is already blank, or nothing is selected, no prompt is
                // shown and the key is reported as unhandled.
                if (blankWell)
                {
                    functionalKey = false;
                    return functionalKey;
                }
                DialogResult dialogResult = MessageBox.Show(this, "Are you sure you want to clear the contents of the selected wells? Supermix information may be deleted.",
                "Delete Well Contents", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    CutSelectedWells();
                }
                // The key counts as handled whether the user answered Yes or No.
                functionalKey = true;
            }
            else if (keyData == (Keys.Control | Keys.C))
            {
                // Each Ctrl shortcut runs only when the audit manager allows setup editing, but it
                // is reported as handled even when it is refused.
                if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                {
                    CopySelectedWells();
                }
                functionalKey = true;
            }
            else if (keyData == (Keys.Control | Keys.V))
            {
                if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                {
                    PasteSelectedWells();
                }
                functionalKey = true;
            }
            else if (keyData == (Keys.Control | Keys.X))
            {
                if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                {
                    // Cut is a copy followed by a clear, so the cleared contents are still
                    // available to paste.
                    CopySelectedWells();
                    CutSelectedWells();
                }
                functionalKey = true;
            }
            else if (keyData == (Keys.Control | Keys.Z))
            {
                if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                {
                    Undo();
                }
                functionalKey = true;
            }
            else if (keyData == (Keys.Control | Keys.Y))
            {
                if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                {
                    Redo();
                }
                functionalKey = true;
            }

            return functionalKey;
        }
        
        /// <summary>
        /// Key handler that acts only while one of the plate's select-all header buttons has focus.
        /// That means the whole-plate button, a row button A to H or a column button 01 to 12.
        /// Otherwise it returns false at once. Arrow keys here clamp at the plate edge instead of
        /// wrapping.
        /// </summary>
        public bool HandlePlateCtrlSingleWellActions(Keys keyData)
        //Adding here the new handling of the keys.
        {
            bool functionalKey = false;

            if (((this.ActiveControl == buttonPlateSelectAll) ||
                (this.ActiveControl == buttonPlateSelectAllA) ||
                (this.ActiveControl == buttonPlateSelectAllB) ||
                (this.ActiveControl == buttonPlateSelectAllC) ||
                (this.ActiveControl == buttonPlateSelectAllD) ||
                (this.ActiveControl == buttonPlateSelectAllE) ||
                (this.ActiveControl == buttonPlateSelectAllF) ||
                (this.ActiveControl == buttonPlateSelectAllG) ||
                (this.ActiveControl == buttonPlateSelectAllH) ||
                (this.ActiveControl == buttonPlateSelectAll01) ||
                (this.ActiveControl == buttonPlateSelectAll02) ||
                (this.ActiveControl == buttonPlateSelectAll03) ||
                (this.ActiveControl == buttonPlateSelectAll04) ||
                (this.ActiveControl == buttonPlateSelectAll05) ||
                (this.ActiveControl == buttonPlateSelectAll06) ||
                (this.ActiveControl == buttonPlateSelectAll07) ||
                (this.ActiveControl == buttonPlateSelectAll08) ||
                (this.ActiveControl == buttonPlateSelectAll09) ||
                (this.ActiveControl == buttonPlateSelectAll10) ||
                (this.ActiveControl == buttonPlateSelectAll11) ||
                (this.ActiveControl == buttonPlateSelectAll12)))
            {

                // Read before the arrow-key reset below, so the drag-select starts from the cell
                // that was last selected before the selection list is emptied.
                Point lastSelected = new Point(0, 0);

                if (lastSelectedControl != null)
                {
                    lastSelected = lastSelectedControl.position;
                }
                
                //Changing of selections.
                if ((Control.ModifierKeys != Keys.Control) || (Control.ModifierKeys != Keys.Shift))
                {
                    switch (keyData)
                    {
                        case Keys.Left:
                        case Keys.Right:
                        case Keys.Up:
                        case Keys.Down:
                            // Every cell is repainted white, including header row 0 and header
                            // column 0 (9 rows by 13 columns), and the selection list is emptied
                            // before the new drag-select.
                            for (int i = 0; i <= 8; i++)
                            {
                                for (int j = 0; j <= 12; j++)
                                {
                                    tableLayoutPanelPlateLayoutData.GetControlFromPosition(j, i).BackColor = Color.White;
                                }
                            }
                            selectedPlateWellList.Clear();
                            break;
                        default: //Do nothing
                            break;
                    }
                }
                if (keyData == Keys.Left)
                {
                    if (lastSelectedControl != null)
                    {
                        // Movement is clamped, not wrapped: X=1 stays at 1 on Left, X=12 stays at
                        // 12 on Right, and Y stays within 1 to 8.
                        plateDragSelect(Math.Max(lastSelected.X - 1, 1), lastSelected.Y);
                    }
                    functionalKey = true;
                }
                else if (keyData == Keys.Right)
                {
                    if (lastSelectedControl != null)
                    {
                        plateDragSelect(Math.Min(lastSelected.X + 1, 12), lastSelected.Y);
                    }
                    functionalKey = true;
                }
                else if (keyData == Keys.Up)
                {
                    if (lastSelectedControl != null)
                    {
                        plateDragSelect(lastSelected.X, Math.Max(lastSelected.Y - 1, 1));
                    }
                    functionalKey = true;
                }
                else if (keyData == Keys.Down)
                {
                    if (lastSelectedControl != null)
                    {
                        plateDragSelect(lastSelected.X, Math.Min(lastSelected.Y + 1, 8));
                    }
                    functionalKey = true;
                }
                else if (keyData == Keys.Return)
                {
                    if (lastSelectedControl != null)
                    {
                        plateEditSelectWells(lastSelected.X, lastSelected.Y);
                    }
                    functionalKey = true;
                }
                else if (keyData == Keys.Delete)
                {
                    // Here the permission check comes before the blank-well check, and a refusal
                    // reports the key as unhandled.
                    if (MainForm.QSMainForm.PlateProjectFilename.EndsWith("qlps"))
                    {
                        if (!MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserDeleteWells())
                        {
                            functionalKey = false;
                            return functionalKey;
                        }
                    }
                    bool blankWell = true;
                    foreach (QSWellInfoCtrl control in selectedPlateWellList)
                    {
                        if (!control.w.IsSetupDataBlank() ||
                            (control.FAMConcentrationValue != String.Empty) ||
                            (control.VICConcentrationValue != String.Empty))
                        {
                            blankWell = false;
                            break;
                        }
                    }
                    // Unlike the multi-well handler, blank wells skip the prompt yet the key is
                    // still reported as handled.
                    if (!blankWell)
                    {
                        DialogResult dialogResult = MessageBox.Show(this, "Are you sure you want to clear the contents of the selected wells?", 
                            "Delete Well Contents", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            CutSelectedWells();
                        }
                    }
                    functionalKey = true;
                }
                else if (keyData == (Keys.Control | Keys.X))
                {
                    if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                    {
                        CopySelectedWells();
                        CutSelectedWells();
                    }
                    functionalKey = true;
                }
                else if (keyData == (Keys.Control | Keys.C))
                {
                    if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                    {
                        CopySelectedWells();
                    }
                    functionalKey = true;
                }
                else if (keyData == (Keys.Control | Keys.V))
                {
                    if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                    {
                        PasteSelectedWells();
                    }
                    functionalKey = true;
                }
                else if (keyData == (Keys.Control | Keys.Z))
                {
                    if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                    {
                        Undo();
                    }
                    functionalKey = true;
                }
                else if (keyData == (Keys.Control | Keys.Y))
                {
                    if (MainForm.QSMainForm.m_p21CFR11FunctionalityMgr.CanUserEditSetup())
                    {
                        Redo();
                    }
                    functionalKey = true;
                }
            }
            return functionalKey;
        }

        /// <summary>
        /// Forwards the control's resize to the grid's resize handler. Null sender and args are
        /// passed because the handler does not read them.
        /// </summary>
        public void QSPlateCtrl_SizeChanged(object sender, EventArgs e)
        {
            tableLayoutPanelPlateLayoutData_SizeChanged(null, null);
        }

        private void tableLayoutPanelPlateLayoutData_SizeChanged(object sender, EventArgs e)
        {
            // Runs only after a resize has finished and while the grid is visible, so sizes are
            // not recomputed on every intermediate step of a drag.
            if (MainForm.QSResizeEnd && tableLayoutPanelPlateLayoutData.Visible)
            {
                // Layout is suspended while all the row and column styles change, and it is
                // recomputed once at ResumeLayout.
                tableLayoutPanelPlateLayoutData.SuspendLayout();

                int margin = 10;
                int columnMargin = 14;
                // The residues are the pixels left over when the space outside the margin and
                // header is split into 8 rows and 12 columns.
                int residueHeight = (tableLayoutPanelPlateLayoutData.Height - margin - (int)tableLayoutPanelPlateLayoutData.RowStyles[0].Height) % 8;
                int residueWidth = (tableLayoutPanelPlateLayoutData.Width - columnMargin - (int)tableLayoutPanelPlateLayoutData.ColumnStyles[0].Width) % 12;

                float tempHeight = tableLayoutPanelPlateLayoutData.RowStyles[0].Height;
                float tempWidth = (int)tableLayoutPanelPlateLayoutData.ColumnStyles[0].Width;

                int labelHeight = (int)tableLayoutPanelPlateLayoutData.RowStyles[0].Height;
                int labelWidth = (int)tableLayoutPanelPlateLayoutData.ColumnStyles[0].Width;

                // The header column takes in the leftover width, or gives up 12 minus the leftover
                // once it would exceed 31, so the well area becomes a multiple of 12. For example,
                // width 505 with a header of 30 gives 461 % 12 = 5, so 35, which becomes 23. Then
                // (505-14-23)/12 is exactly 39.
                if (residueWidth != 0)
                {
                    labelWidth = (int)tableLayoutPanelPlateLayoutData.ColumnStyles[0].Width + residueWidth;
                    if (labelWidth > 31)
                    {
                        labelWidth = labelWidth - 12;
                    }
                    tableLayoutPanelPlateLayoutData.ColumnStyles[0].Width = labelWidth;
                }

                // The same for the header row with 8 rows. For example, height 300 with a header
                // of 20 gives 270 % 8 = 6, so 26, which becomes 18. Then (300-10-18)/8 is exactly
                // 34.
                if (residueHeight != 0)
                {
                    labelHeight = (int)tableLayoutPanelPlateLayoutData.RowStyles[0].Height + residueHeight;
                    if (labelHeight > 25)
                    {
                        labelHeight = labelHeight - 8;
                    }
                    tableLayoutPanelPlateLayoutData.RowStyles[0].Height = labelHeight;
                }

                int rowHeight = 0;
                int colWidth = 0;
                int count = 0;
                // Recomputed from the adjusted header sizes, so this division now leaves no
                // remainder.
                rowHeight = (tableLayoutPanelPlateLayoutData.Height - margin - (int)tableLayoutPanelPlateLayoutData.RowStyles[0].Height) / 8;
                colWidth = (tableLayoutPanelPlateLayoutData.Width - columnMargin - (int)tableLayoutPanelPlateLayoutData.ColumnStyles[0].Width) / 12;

                // Rows 1 to 8 and columns 1 to 12 are set to absolute sizes; row 0 and column 0
                // keep the header sizes set above.
                for (count = 1; count < 9; count++)
                {
                    tableLayoutPanelPlateLayoutData.RowStyles[count].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelPlateLayoutData.RowStyles[count].Height = rowHeight;
                }
                for (count = 1; count < 13; count++)
                {
                    tableLayoutPanelPlateLayoutData.ColumnStyles[count].SizeType = System.Windows.Forms.SizeType.Absolute;
                    tableLayoutPanelPlateLayoutData.ColumnStyles[count].Width = colWidth;
                }

                tableLayoutPanelPlateLayoutData.ResumeLayout();
            }
        }

        /// <summary>
        /// Disposes the components container only when called from Dispose rather than a finalizer,
        /// then lets the base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
