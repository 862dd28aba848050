using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenraBex
{
    ///<summary>
    /// Control for the table on the analyze page that compiles the results from the analysis and allows user to select which wells to display on the analyze graph.
    ///</summary>
    public partial class QSAnalyzeTableCtrl : UserControl
    {
        /// <summary>
        /// Off by default; when false, no real-world error is calculated for merged wells.
        /// </summary>
        public bool UseRealWorldCalculations = false;

        //maintain this lists state after each analysis
        ///<summary>
        /// List of <see cref="List{QSMiniWellInfoCtrl}"/> for the lastly analyzed wells.
        ///</summary>
        public List<List<QSMiniWellInfoCtrl>> MergedList = new List<List<QSMiniWellInfoCtrl>>(); //used to see if the wells being merged were changed, should only be done after lastly analyzed.

        ///<summary>
        ///Calculates statistics for the merged wells that are selected.
        ///</summary> 
        public void CalculateStatsForSelectedMergedWells()
        {
            int i; 
            double Ratio, Ratio_Max, Ratio_Min, Ratio_Max68, Ratio_Min68, Ratio2, Ratio2_Max, Ratio2_Min, Ratio2_Max68, Ratio2_Min68; 
            double realWorldError;
            QSMiniWellInfoCtrl newMWI = null;
            QSMiniWellInfoCtrl mwi = null;
            
            string Concentration = "", Concentration_Min = "", CopyNumber = "", CopyNumber_Min = "", Ratio_Display = ""; 

            // Ratio and abundance are only recomputed when wells are selected. With no selection,
            // the merged loop below still runs over the existing MergedList.
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                ArrayList wells = new ArrayList();

                int oneFAMtwoVIC = 0;
                for (i = 0; i < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; i++)
                {
                    Well w = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[i].w;
                    oneFAMtwoVIC = 0;

                    // Only a well whose channel 0 is unknown and whose channel 1 is reference or
                    // unknown sets the flag to 1.
                    if (w.AssayType[0] == Well.Type_Unknown)
                    {
                        if (w.AssayType[1] == Well.Type_Reference || w.AssayType[1] == Well.Type_Unknown)
                        {
                            oneFAMtwoVIC = 1;
                        }
                    }                       
                    
                    // The same flag value is passed to both the ratio and the fractional abundance
                    // calculation for this well.
                    QSAlgorithms.CalculateRatioPerWell(w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out Ratio, out Ratio_Max, out Ratio_Min, 
                        out Ratio_Max68, out Ratio_Min68, QSAlgorithms.InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, oneFAMtwoVIC);                            
                    
                    // Results come back as double and are narrowed to float for storage on the
                    // well.
                    w.Ratio = (float)Ratio;
                    w.RatioMax = (float)Ratio_Max;
                    w.RatioMin = (float)Ratio_Min;
                    w.RatioMax68 = (float)Ratio_Max68;
                    w.RatioMin68 = (float)Ratio_Min68;

                    
                    QSAlgorithms.CalculateFractionalAbundancePerWell((Double)w.PosPos, (Double)w.PosNeg, (Double)w.NegPos, (Double)w.NegNeg,
                                            w.Positives[0], w.Negatives[0], w.Positives[1], w.Negatives[1], w.DropletVolume, out Ratio2, out Ratio2_Max, out Ratio2_Min, 
                        out Ratio2_Max68, out Ratio2_Min68, QSAlgorithms.InvertRatioCharts, w.ReferenceAssayNumber, w.TargetAssayNumber, oneFAMtwoVIC);
          
                    w.Ratio2 = (float)Ratio2;
                    w.Ratio2Max = (float)Ratio2_Max;
                    w.Ratio2Min = (float)Ratio2_Min;
                    w.Ratio2Max68 = (float)Ratio2_Max68;
                    w.Ratio2Min68 = (float)Ratio2_Min68;
                    wells.Add(w);
                }
                
                // Called once, after every selected well has its ratio and abundance fields
                // updated.
                MainForm.QSMainForm.SetDefaultMergedWellsBasedOnAnalyzeSelection(wells, MainForm.QSMainForm.ShowGUI);
            }
            
            // MergedSelectedList is indexed in step with MergedList, so it must have at least as
            // many entries, and every MergedList group must hold at least one well. The first well
            // of each group supplies the name, assay and droplet volume of the merged well.
            for (i = 0; i < MergedList.Count; i++)
            {
                Double realWorldSum = 0;
                mwi = MergedList[i][0];
                newMWI = MergedSelectedList[i];

                // A merged entry may have no well yet, and one is created before its fields are
                // assigned.
                if (newMWI.w == null)
                {
                    newMWI.w = new Well();
                }

                string s = mwi.w.SampleName;
                // Strips a trailing three-character FixedLabel from the sample name, so
                // "Kidney_A01" with label "A01" becomes "Kidney_". Names under three characters
                // skip the check, which keeps Substring in range.
                if (s.Length >= 3 && s.Substring(s.Length - 3, 3) == mwi.w.FixedLabel)
                    s = s.Substring(0, s.Length - 3);

                newMWI.w.SampleName = s;
                newMWI.w.ExperimentName = mwi.w.ExperimentName;
                newMWI.w.ExperimentType = mwi.w.ExperimentType;
                newMWI.w.ExperimentComments = mwi.w.ExperimentComments;
                newMWI.w.ExperimentBackgroundColor = mwi.w.ExperimentBackgroundColor;
                newMWI.w.ExperimentForegroundColor = mwi.w.ExperimentForegroundColor;
                newMWI.w.AssayType[0] = mwi.w.AssayType[0];
                newMWI.w.AssayTarget[0] = mwi.w.AssayTarget[0];
                newMWI.w.AssayType[1] = mwi.w.AssayType[1];
                newMWI.w.AssayTarget[1] = mwi.w.AssayTarget[1];
                newMWI.w.SuperMix = mwi.w.SuperMix;

                newMWI.w.DropletVolume = MainForm.QSMainForm.DropletVolume(mwi.w);
                List<Well> ws = MergedList[i].Select(mwic => mwic.w).ToList();
                // The outputs are display strings. An empty CopyNumber or CopyNumber_Min is used
                // below to skip the error calculations.
                QSAlgorithms.CalculateConcentrationPosNegInfoAndDisplay(ws, out Concentration, out Concentration_Min, out CopyNumber, out CopyNumber_Min, out Ratio_Display, MergedSelectedList[i].w);

                if (UseRealWorldCalculations)
                {
                    // Runs once for channel 0 and once for channel 1. The realWorldError out value
                    // is overwritten by each call and never read here.
                    QSAlgorithms.CalculateRealWorldErrorForMergedWell(0, MainForm.QSMainForm.MergedList, i, out realWorldError, newMWI.w, false);
                    QSAlgorithms.CalculateRealWorldErrorForMergedWell(1, MainForm.QSMainForm.MergedList, i, out realWorldError, newMWI.w, false);
                    // The CNV error is gated on CopyNumber, while the ratio and fractional
                    // abundance errors below are gated on CopyNumber_Min.
                    if (CopyNumber != "")//because thats the check for invalid wells
                    {
                        QSAlgorithms.CalculateCNVRealWorldErrorForMergedWell(MainForm.QSMainForm.MergedList, i, out realWorldError, newMWI.w, false);
                    }
                    if (CopyNumber_Min != "")//because thats the check for invalid wells
                    {
                        QSAlgorithms.CalculateRatioRealWorldErrorForMergedWell(MainForm.QSMainForm.MergedList, i, out realWorldError, newMWI.w, false);
                    }
                    if (CopyNumber_Min != "")//because thats the check for invalid wells
                    {
                        QSAlgorithms.CalculateFractionalAbundanceRealWorldErrorForMergedWell(MainForm.QSMainForm.MergedList, i, out realWorldError, newMWI.w, false);
                    }
                }
                
                int index = i + 1;
                // Merged wells are named by position with two-digit padding: i = 0 gives "M01",
                // and the hundredth gives "M100".
                newMWI.w.SetWellName("M" + index.ToString("D2"));
            }
            
        }
        
        ///<summary>
        /// Sets the variables for the previous selected wells.
        ///</summary>
        public void KeepSelectedListState()
        {
            // Cleared first so repeated calls replace the snapshot instead of appending to it. The
            // same control objects are stored, and the names come from FixedLabel.
            previousSelectedWellNameList.Clear();
            previousselectedAnalyzePlateWellList.Clear();

            for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
            {
                previousSelectedWellNameList.Add(selectedAnalyzePlateWellList[i].w.FixedLabel);
                previousselectedAnalyzePlateWellList.Add(selectedAnalyzePlateWellList[i]);
            }
        }

        ///<summary>
        /// Checks if the selected wells were changed compared to the previous displayed FAM versus VIC list.
        ///</summary>
        ///<returns> true or false depending on if the list was changed </returns>
        public bool HasFAMvsVICSelectedPlateListChanged()
        {
            bool changed = false;
            bool manualThresholdActive=false;
            bool manualCnvThresholdActive=false;
            bool singleWellActive=false;
            bool singleCnvWellActive=false;

            // A count mismatch reports a change immediately. With equal counts, an empty selection
            // reports no change.
            if (FAMvsVICDisplayedSelectedAnalyzePlateWellList.Count != selectedAnalyzePlateWellList.Count)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
                {
                    // The first selected well's manual-threshold and single-well flags for both
                    // channels become the reference that every later well is compared with.
                    if (i==0)
                    {
                        manualThresholdActive = selectedAnalyzePlateWellList[i].w.UseManualSetting[Settings.Type_FAM];
                        manualCnvThresholdActive = selectedAnalyzePlateWellList[i].w.UseManualSetting[Settings.Type_VIC];
                        singleWellActive = selectedAnalyzePlateWellList[i].w.UseSingleWell[Settings.Type_FAM];
                        singleCnvWellActive = selectedAnalyzePlateWellList[i].w.UseSingleWell[Settings.Type_VIC];
                    }
                    // Entries are compared position by position, so the same wells in a different
                    // order count as changed.
                    if (FAMvsVICDisplayedSelectedAnalyzePlateWellList[i] != selectedAnalyzePlateWellList[i])
                    {
                        changed = true;
                        break;
                    }
                    // Also reports a change when the selected wells disagree on any
                    // manual-threshold or single-well flag, even if the list itself is identical.
                    if (i!=0)
                    {
                        if (manualThresholdActive!=selectedAnalyzePlateWellList[i].w.UseManualSetting[Settings.Type_FAM] || manualCnvThresholdActive!=selectedAnalyzePlateWellList[i].w.UseManualSetting[Settings.Type_VIC]
                        || singleWellActive!=selectedAnalyzePlateWellList[i].w.UseSingleWell[Settings.Type_FAM] || singleCnvWellActive != selectedAnalyzePlateWellList[i].w.UseSingleWell[Settings.Type_VIC])
                        {
                            changed = true;
                            break;
                        }                        
                    }
                        
                }
            }

            return changed;
        }
        
        ///<summary>
        /// Sets the selected wells as the wells displayed FAM versus VIC.
        ///</summary>
        ///<returns> true or false depending on if the list was changed </returns>
        public bool SetFAMvsVICDisplayedSelectedListState()
        {
            // Unlike the matching Has... check, only membership and order are compared here. Flag
            // differences neither count as a change nor are stored.
            bool changed = false;

            if (FAMvsVICDisplayedSelectedAnalyzePlateWellList.Count != selectedAnalyzePlateWellList.Count)
            {
                changed = true;
            }
            else
            {
                for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
                {
                    if (FAMvsVICDisplayedSelectedAnalyzePlateWellList[i] != selectedAnalyzePlateWellList[i])
                    {
                        changed = true;
                        break;
                    }
                }
            }

            // The displayed list is rebuilt only on a change and holds the same control objects as
            // the selection.
            if (changed)
            {
                FAMvsVICDisplayedSelectedAnalyzePlateWellList.Clear();

                for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
                {                                        
                    FAMvsVICDisplayedSelectedAnalyzePlateWellList.Add(selectedAnalyzePlateWellList[i]);
                }
            }

            return changed;
        }

        ///<summary>
        /// Checks if the selected wells were changed compared to the previous intensity chart display.
        ///</summary>
        ///<returns> true or false depending on if the list was changed </returns>
        public bool DoesIntensityMapExist()
        {
            bool doesExist = false;

            switch (MainForm.QSMainForm.QSAnalyzeChartType)
            {
                case MainForm.ChartType.FAM_VIC:
                    // The || short-circuits: when the FAM chart's UpdateCharts returns true, the
                    // VIC chart's UpdateCharts is not called at all. Chart types without a case
                    // leave the result false.
                    doesExist = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.UpdateCharts() || MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.UpdateCharts();
                    break;
                case MainForm.ChartType.FAM:
                    doesExist = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.UpdateCharts();
                    break;
                case MainForm.ChartType.VIC:
                    doesExist = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.UpdateCharts();
                    break;
                case MainForm.ChartType.FAM_VERSUS_VIC:
                    doesExist = MainForm.QSMainForm.QSAnalyzeChartsForm1.qsFAMvsVICZedChartCtrl1.UpdateCharts();
                    break;
            }         

            return doesExist;            
        }
        
        ///<summary>
        /// Checks if the intensity map or selected wells have changed since the last update chart.
        ///</summary>
        ///<returns> true or false depending on if the map was changed </returns>
        public bool HasPlateChanged()
        {
            // Also short-circuits: when the selection has changed, DoesIntensityMapExist is
            // skipped, so none of its UpdateCharts calls run.
            return HasFAMVICSelectedPlateListChanged() || DoesIntensityMapExist();           
        }

        ///<summary>
        /// Checks if the selected wells were changed compared to the previous FAM and VIC map display list.
        ///</summary>
        ///<returns> true or false depending on if the list was changed </returns>
        public bool HasFAMVICSelectedPlateListChanged()
        {
            bool changed = false;
            bool manualThresholdActive, manualCnvThresholdActive, singleWellActive, singleCnvWellActive;
            manualThresholdActive = manualCnvThresholdActive = singleWellActive = singleCnvWellActive = false;


            // A count mismatch reports a change at once. Otherwise the check is positional, with
            // the same flag consistency test as the FAM versus VIC check.
            if (FAMVICDisplayedSelectedAnalyzePlateWellList.Count != selectedAnalyzePlateWellList.Count)
            {
                return true;
            }
            else
            {
                for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
                {
                    if (i == 0)
                    {
                        manualThresholdActive = selectedAnalyzePlateWellList[i].w.UseManualSetting[Settings.Type_FAM];
                        manualCnvThresholdActive = selectedAnalyzePlateWellList[i].w.UseManualSetting[Settings.Type_VIC];
                        singleWellActive = selectedAnalyzePlateWellList[i].w.UseSingleWell[Settings.Type_FAM];
                        singleCnvWellActive = selectedAnalyzePlateWellList[i].w.UseSingleWell[Settings.Type_VIC];
                    }
                    if (FAMVICDisplayedSelectedAnalyzePlateWellList[i] != selectedAnalyzePlateWellList[i])
                    {
                        changed = true;
                        break;
                    }
                    if (i != 0)
                    {
                        if (manualThresholdActive != selectedAnalyzePlateWellList[i].w.UseManualSetting[Settings.Type_FAM] || manualCnvThresholdActive != selectedAnalyzePlateWellList[i].w.UseManualSetting[Settings.Type_VIC]
                        || singleWellActive != selectedAnalyzePlateWellList[i].w.UseSingleWell[Settings.Type_FAM] || singleCnvWellActive != selectedAnalyzePlateWellList[i].w.UseSingleWell[Settings.Type_VIC])
                        {
                            changed = true;
                            break;
                        } 
                    }                    

                }
            }

            return changed;
        }
        
        ///<summary>
        /// Sets the selected wells as the wells displayed in the FAM and VIC intensity map display.
        ///</summary>
        ///<returns> true or false depending on if the list was changed </returns>
        public bool SetFAMVICDisplayedSelectedListState()
        {
            // Compares only membership and order, then snapshots the selection for the FAM and VIC
            // map when it differs.
            bool changed = false;

            if (FAMVICDisplayedSelectedAnalyzePlateWellList.Count != selectedAnalyzePlateWellList.Count)
            {
                changed = true;
            }
            else
            {
                for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
                {
                    if (FAMVICDisplayedSelectedAnalyzePlateWellList[i] != selectedAnalyzePlateWellList[i])
                    {
                        changed = true;
                        break;
                    }
                }
            }

            if (changed)
            {
                FAMVICDisplayedSelectedAnalyzePlateWellList.Clear();

                for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
                {                                        
                    FAMVICDisplayedSelectedAnalyzePlateWellList.Add(selectedAnalyzePlateWellList[i]);                
                }
            }

            return changed;
        }
        
        ///<summary>
        /// Undoes the selection and changes displayed wells to the previous list.
        ///</summary>        
        public void UndoSelection()
        {            
            for (int i = 0; i < selectedAnalyzePlateWellList.Count; i++)
            { 
                // Current wells are deselected before the previous ones are reselected, so a well
                // in both lists ends up selected. The previous list is left intact, so the undo
                // can be repeated.
                selectedAnalyzePlateWellList[i].deselect();
            }

            selectedWellNameList.Clear();
            selectedAnalyzePlateWellList.Clear();

            for (int i = 0; i < previousselectedAnalyzePlateWellList.Count; i++)
            {
                selectedWellNameList.Add(previousselectedAnalyzePlateWellList[i].w.FixedLabel);
                selectedAnalyzePlateWellList.Add(previousselectedAnalyzePlateWellList[i]);                
                previousselectedAnalyzePlateWellList[i].select();

            }
        }

        ///<summary>
        /// Determines the FAM and VIC threshold for the wells selected based on the checkbox value for auto thresholding and if use manual thresholds are checked for wells individually.
        ///</summary>
        ///<param name="famThresh">The chart threshold for FAM </param> 
        ///<param name="vicThresh">The chart threshold for VIC </param>
        ///<param name="autoThresholdingFAM">True or false depending on if the auto thresholding is checked</param>
        ///<param name="autoThresholdingVIC">True or false depending on if auto cnv thresholding is checked</param>
        ///<param name="nonAutoFAMThreshold">Nonauto threshold, or the <see cref="Well.Threshold_FAM_Manual"/></param>
        ///<param name="nonAutoVICThreshold">Nonauto threshold, or the <see cref="Well.Threshold_VIC_Manual"/></param>
        ///<param name="autoFAMThreshold">The calculated threshold by <see cref="QSAlgorithms.DetermineDropletCluster"/></param>
        ///<param name="autoVICThreshold">The calculated threshold by <see cref="QSAlgorithms.DetermineDropletCluster"/></param>
        public void ChooseThresholds(out double famThresh, out double vicThresh, bool autoThresholdingFAM, bool autoThresholdingVIC, double nonAutoFAMThreshold, double nonAutoVICThreshold, double autoFAMThreshold, double autoVICThreshold)                            
        {
            // Out parameters must be assigned on every path. The four branches cover every
            // combination of the two flags, so the 0.0 default is never returned.
            famThresh = vicThresh = 0.0;
            if (autoThresholdingFAM && autoThresholdingVIC)//FAM and VIC auto
            {
                famThresh = autoFAMThreshold;
                vicThresh = autoVICThreshold;
            }
            else if (autoThresholdingFAM && !autoThresholdingVIC)//FAM auto and VIC being set, so set FAM to auto, use VIC user setting
            {
                famThresh = autoFAMThreshold;
                vicThresh = nonAutoVICThreshold;
            }
            else if(!autoThresholdingFAM && autoThresholdingVIC)//FAM being set and VIC auto, so use FAM being set and VIC auto
            {
                famThresh = nonAutoFAMThreshold;
                vicThresh = autoVICThreshold;
            }
            else if(!autoThresholdingFAM && !autoThresholdingVIC)
            {
                famThresh = nonAutoFAMThreshold;
                vicThresh = nonAutoVICThreshold;
            }
        }
    }
}
