using System.Windows.Forms;

namespace ZenraBex
{
    public partial class QSAnalyzeCharts : UserControl
    {
        //============================================
        //    HasFAM_VIC_CNV_Ratio

        /// <summary>
        /// Determines if the set of wells has FAM, VIC, CNV, or Ratio data or both
        /// </summary>
        /// <param name="HASFAM"></param>
        /// <param name="HASVIC"></param>
        /// <param name="HASCNV"></param>
        /// <param name="HasRatio"></param>
        public void HasFAM_VIC_CNV_Ratio(out bool HASFAM, out bool HASVIC, out bool HASCNV, out bool HasRatio, out bool HasRatio2,
                                        out bool ContainsExperimentTypeCNV, out bool ContainsExperimentTypeRatio, out bool ContainsExperimentTypeRatio2)
        {
            // Out parameters must be assigned on every path, and a null selection list skips
            // everything below. In that case all eight flags come back false.
            HASCNV = false;
            HASFAM = false;
            HASVIC = false;
            HasRatio = false;
            HasRatio2 = false;

            ContainsExperimentTypeCNV = false;
            ContainsExperimentTypeRatio = false;
            ContainsExperimentTypeRatio2 = false;

            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null)
            {
                //-------------------------------------
                //  All Charts Option
                //
                bool ChartAllRadioOption = false;
                // Any of the three concentration chart types turns on the CNV, Ratio and Ratio2
                // options together, whatever the radio buttons on the concentration chart show.
                if (MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_VIC_CONCENTRATION ||
                    MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.FAM_CONCENTRATION ||
                    MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.VIC_CONCENTRATION)
                    ChartAllRadioOption = true;

                //-------------------------------------
                //  CNV
                //
                bool ChartCNVRadioOption = false;
                // ContainsExperimentTypeCNV is raised by the chart option alone, before any well
                // is read. It can therefore be true when no selected well has a Copy Number
                // Variation experiment.
                if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.CNV) || ChartAllRadioOption == true)
                    ChartCNVRadioOption = ContainsExperimentTypeCNV = true;
                else if (qsConcentrationChartCtrl1.radioButtonShowCNV.Checked == true)
                    ChartCNVRadioOption = ContainsExperimentTypeCNV = true;

                //-------------------------------------
                //  Ratio
                //
                bool ChartRatioRadioOption = false;
                // As with CNV, the Ratio type flag can be raised by the chart option before any
                // well is seen.
                if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO) || ChartAllRadioOption == true)
                    ChartRatioRadioOption = ContainsExperimentTypeRatio = true;
                else if (qsConcentrationChartCtrl1.radioButtonShowRatio.Checked == true)
                    ChartRatioRadioOption = ContainsExperimentTypeRatio = true;

                //-------------------------------------
                //  Ratio2
                //
                bool ChartRatio2RadioOption = false;
                // As with CNV, the Ratio2 type flag can be raised by the chart option before any
                // well is seen.
                if ((MainForm.QSMainForm.QSAnalyzeChartType == MainForm.ChartType.RATIO_2) || ChartAllRadioOption == true)
                    ChartRatio2RadioOption = ContainsExperimentTypeRatio2 = true;
                else if (qsConcentrationChartCtrl1.radioButtonShowRatio2.Checked == true)
                    ChartRatio2RadioOption = ContainsExperimentTypeRatio2 = true;

                string ExperimentType = "Absolute Quantification";
                // if there are more than 0 selected wells (plate wells chosen in the Results Tab
                if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                {
                    // Flags only go from false to true and the loop never breaks early. The order
                    // of the wells therefore doesn't change the result, and every selected well is
                    // visited.
                    for (int g = 0; g < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; g++)
                    {
                        // The experiment type is looked up from the experiment name through
                        // MainForm, not read from w.ExperimentType as
                        // GetAssayAndExperimentInfoForAllSelectedWells does. The two sources can
                        // give different results for the same well.
                        MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.ExperimentName, out ExperimentType);
                        // if the well is a copy number variation
                        if (ExperimentType == "Copy Number Variation" && ChartCNVRadioOption == true)
                        {
                            // if the well is either an unknown or if it is an unknown and a reference
                            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown) ||
                                // A Well Can Have Two Unknowns Assigned To It
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Reference) ||
                                // A Well Can Have Two References Assigned To It
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown))
                            {
                                // then the well contains CNV
                                HASCNV = true;
                            }
                        }
                        // if the experiment type is a Copy Number Variation
                        else if (ExperimentType == "Copy Number Variation")
                            // then ContainsExperimentTypeCNV
                            ContainsExperimentTypeCNV = true;


                        // HasRatio depends only on the assay pairing of the well, not on its
                        // experiment type or on the ratio option. Any CNV-style pairing in any
                        // experiment sets it.
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown) ||
                            // A Well Can Have Two Unknowns Assigned To It
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Reference) ||
                            // A Well Can Have Two References Assigned To It
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown))
                        {
                            // then the well contains Ratio
                            HasRatio = true;
                        }
                        // if the experiment type is a Percentage
                        if (ExperimentType == "Percentage")
                        {
                            // A Percentage experiment feeds the Ratio type flag only when the
                            // ratio option is on. When the option is off, the flag was already
                            // left false above, so it stays false.
                            if (ChartRatioRadioOption == true)
                                // then ContainsExperimentTypeRatio
                                ContainsExperimentTypeRatio = true;
                        }


                        // HasRatio2 uses the same pairing test as HasRatio, so within this loop
                        // the two always end up equal.
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown) ||
                                    // A Well Can Have Two Unknowns Assigned To It
                                    (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Reference) ||
                                    // A Well Can Have Two References Assigned To It
                                    (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown))
                        {
                            // then the well contains Ratio
                            HasRatio2 = true;
                        }
                        // if the experiment type is a Ratio
                        if (ExperimentType == "Ratio")
                        {
                            // The "Ratio" experiment type feeds the Ratio2 flag, not the Ratio
                            // flag. The Ratio flag is fed by Percentage experiments above.
                            if (ChartRatio2RadioOption == true)
                                // then ContainsExperimentTypeRatio2
                                ContainsExperimentTypeRatio2 = true;
                        }
                        // if the well assay type is not NotUsed
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] != Well.Type_NotUsed)
                            // then the channel contains FAM
                            HASFAM = true;
                        // if the well assay type is not NotUsed
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] != Well.Type_NotUsed)
                            // then the channel contains VIC
                            HASVIC = true;
                    }
                }
                // if there is no wells selected
                else
                {
                    // With nothing selected, MainForm is asked to pick a well itself. The count is
                    // checked again before index 0 is read. If the list is still empty, every Has
                    // flag stays false, while the ContainsExperimentType flags keep whatever the
                    // chart options set.
                    MainForm.QSMainForm.SelectFirstWellWithPeakData();
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
                    {

                        // Only the first well of the list is examined in this path. Both ratio
                        // type flags below are set no matter what its experiment type is or which
                        // chart option is on, unlike the loop over selected wells.
                        MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.ExperimentName, out ExperimentType);
                        // if the well is a copy number variation
                        if (ExperimentType == "Copy Number Variation")
                        {
                            // then ContainsExperimentTypeCNV will be true
                            ContainsExperimentTypeCNV = true;
                            // if the well is either an unknown or if it is an unknown and a reference
                            if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Unknown) ||
                                // A Well Can Have Two Unknowns Assigned To It
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Reference) ||
                                // A Well Can Have Two References Assigned To It
                                (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Unknown))
                            {
                                // then the well contains CNV
                                HASCNV = true;
                            }
                        }
                        // then ContainsExperimentTypeRatio will be true
                        ContainsExperimentTypeRatio = true;
                        // This path uses the same pairing test as the loop, applied to the first
                        // well only.
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Unknown) ||
                            // A Well Can Have Two Unknowns Assigned To It
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Reference) ||
                            // A Well Can Have Two References Assigned To It
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Unknown))
                        {
                            // then the well contains Ratio
                            HasRatio = true;
                        }

                        // then ContainsExperimentTypeRatio2 will be true
                        ContainsExperimentTypeRatio2 = true;
                        // if the well is either an unknown or if it is an unknown and a reference
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Unknown) ||
                            // A Well Can Have Two Unknowns Assigned To It
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Reference) ||
                            // A Well Can Have Two References Assigned To It
                            (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] == Well.Type_Unknown))
                        {
                            // then the well contains Ratio
                            HasRatio2 = true;
                        }
                        // if the well assay type is not NotUsed
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[0] != Well.Type_NotUsed)
                            // then the channel contains FAM
                            HASFAM = true;
                        // if the well assay type is not NotUsed
                        if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[0].w.AssayType[1] != Well.Type_NotUsed)
                            // then the channel contains VIC
                            HASVIC = true;
                    }
                }
            }
        }



        //============================================
        //    GetAssayAndExperimentInfoForAllSelectedWells

        /// <summary>
        /// Gets Assay and Experiment info for all selected wells
        /// </summary>
        /// <param name="HasFAM"></param>
        /// <param name="AllFAM"></param>
        /// <param name="AllFAMAssayTypesMatch"></param>
        /// <param name="AllFAMAssayNamesMatch"></param>
        /// <param name="FAMAssayType"></param>
        /// <param name="FAMAssayName"></param>
        /// <param name="HasVIC"></param>
        /// <param name="AllVIC"></param>
        /// <param name="AllVICAssayTypesMatch"></param>
        /// <param name="AllVICAssayNamesMatch"></param>
        /// <param name="VICAssayType"></param>
        /// <param name="VICAssayName"></param>
        public void GetAssayAndExperimentInfoForAllSelectedWells(out bool HasFAM, out bool AllFAM, out bool AllFAMAssayTypesMatch, out bool AllFAMAssayNamesMatch, out string FAMAssayType, out string FAMAssayName,
                                          out bool HasVIC, out bool AllVIC, out bool AllVICAssayTypesMatch, out bool AllVICAssayNamesMatch, out string VICAssayType, out string VICAssayName,
                                          out bool AllExperimentTypesMatch, out bool AllExperimentNamesMatch, out string ExperimentType, out string ExperimentName)
        {
            // AllFAM, AllVIC and every match flag start true and are only ever cleared, so with a
            // null or empty selection they stay true while HasFAM and HasVIC stay false. A caller
            // must test HasFAM or HasVIC before trusting AllFAM or AllVIC.
            AllFAM = true;
            AllVIC = true;
            HasFAM = false;
            HasVIC = false;
            AllFAMAssayTypesMatch = true;
            AllVICAssayTypesMatch = true;
            AllFAMAssayNamesMatch = true;
            AllVICAssayNamesMatch = true;
            AllExperimentTypesMatch = true;
            AllExperimentNamesMatch = true;

            FAMAssayType = Well.Type_NotUsed;
            VICAssayType = Well.Type_NotUsed;
            ExperimentType = "Absolute Quantification";
            FAMAssayName = "";
            VICAssayName = "";
            ExperimentName = "";

            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                // parse the selected plate well list
                for (int g = 0; g < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; g++)
                {
                    // if this is the first well
                    if (g == 0)
                    {
                        // get the assay type
                        FAMAssayType = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0];
                        // Index 0 is the FAM slot and index 1 the VIC slot, the same mapping the
                        // Has and All flags use below.
                        VICAssayType = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1];
                        // The experiment type is taken directly from the well here, not through
                        // FindExperimentType.
                        ExperimentType = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.ExperimentType;
                        // get the assay name
                        FAMAssayName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayName[0];
                        VICAssayName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayName[1];
                        // After a mismatch the shared value is reset to NotUsed or an empty
                        // string, and later wells are compared against that reset value. For FAM
                        // types A, B, A: the second well resets it to NotUsed, the third compares
                        // A with NotUsed and resets it again. A match flag that turns false never
                        // turns true again.
                        ExperimentName = MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.ExperimentName;
                    }
                    // if this is not the first well
                    else
                    {
                        // if the current well assay type is not the same as the first
                        if (FAMAssayType != MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0])
                        {
                            // then they do not all match
                            AllFAMAssayTypesMatch = false;
                            // reset the assay type to NotUsed
                            FAMAssayType = Well.Type_NotUsed;
                        }
                        // Each field is compared on its own, so the FAM type can still match
                        // across wells while the VIC type does not.
                        if (VICAssayType != MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1])
                        {
                            // then they do not all match
                            AllVICAssayTypesMatch = false;
                            // reset the assay type to NotUsed
                            VICAssayType = Well.Type_NotUsed;
                        }
                        // if the current well experiment type is not the same
                        if (ExperimentType != MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.ExperimentType)
                        {
                            // then they do not all match
                            AllExperimentTypesMatch = false;
                            // reset the experiment type to undefined
                            ExperimentType = "";
                        }
                        // if the current well assay name is not the same
                        if (FAMAssayName != MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayName[0])
                        {
                            // then they do not all match
                            AllFAMAssayNamesMatch = false;
                            // reset the assay name to undefined
                            FAMAssayName = "";
                        }
                        // if the current well assay name is not the same
                        if (VICAssayName != MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayName[1])
                        {
                            // then they do not all match
                            AllVICAssayNamesMatch = false;
                            // reset the assay name to undefined
                            VICAssayName = "";
                        }
                        // if the current well experiment name is not the same
                        if (ExperimentName != MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.ExperimentName)
                        {
                            // then they do not all match
                            AllExperimentNamesMatch = false;
                            // reset the experiment name to undefined
                            ExperimentName = "";
                        }

                    }

                    // This runs for every well, the first included, so HasFAM means at least one
                    // well uses the FAM slot and AllFAM means none has it NotUsed.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] != Well.Type_NotUsed)
                        HasFAM = true;
                    else
                        AllFAM = false;
                    // The VIC slot is counted the same way as FAM, from index 1 of AssayType.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] != Well.Type_NotUsed)
                        HasVIC = true;
                    else
                        AllVIC = false;
                }
            }
        }



        //============================================
        //    ContainsCNV

        /// <summary>
        /// Determines if any of the selected wells experiment type is CNV
        /// </summary>
        /// <returns></returns>
        public bool ContainsCNV()
        {
            // The method returns true at the first well whose experiment is Copy Number Variation
            // and whose pairing is Unknown with Unknown, Unknown with Reference, or Reference with
            // Unknown. A null or empty list returns false.
            bool HasCNV = false;
            // if the selectedAnalyzePlateWellList is selected
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                int g = 0;
                string ExperimentType = "Absolute Quantification";
                for (g = 0; g < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; g++)
                {
                    MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.ExperimentName, out ExperimentType);
                    // if the well is a copy number variation
                    if (ExperimentType == "Copy Number Variation")
                    {
                        // if the well is either an unknown or if it is an unknown and a reference
                        if ((MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown) ||
                             // A Well Can Have Two Unknowns Assigned To It
                             (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Reference) ||
                             // A Well Can Have Two References Assigned To It
                             (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown))
                        {
                            // then HasCNV will be true
                            HasCNV = true;
                            // exit the for now that HasCNV is true
                            break;
                        }
                    }
                }
            }
            return HasCNV;
        }



        //============================================
        //    ContainsRatio

        /// <summary>
        /// Determines if any of the selected wells has an unknown and reference assay pairing usable for a ratio
        /// </summary>
        /// <returns></returns>
        public bool ContainsRatio()
        {
            // The method stops at the first qualifying well. A null or empty list returns false.
            bool HasRatio = false;
            // if the selectedAnalyzePlateWellList is selected
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                int g = 0;
                string ExperimentType = "Absolute Quantification";
                for (g = 0; g < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; g++)
                {
                    MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.ExperimentName, out ExperimentType);
                    // && binds tighter than ||, so this groups exactly like the parenthesized
                    // tests in the other methods. The same three pairings qualify, and Reference
                    // with Reference does not. Experiment type plays no part in the result.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown ||
                        // A Well Can Have Two Unknowns Assigned To It
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Reference ||
                        // A Well Can Have Two References Assigned To It
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown)
                    {
                        HasRatio = true;
                        break;
                    }
                }
            }
            return HasRatio;
        }



        //============================================
        //    ContainsRatio2

        /// <summary>
        /// Determines if any of the selected wells has an unknown and reference assay pairing usable for a ratio
        /// </summary>
        /// <returns></returns>
        public bool ContainsRatio2()
        {
            // The method stops at the first qualifying well. A null or empty list returns false.
            bool HasRatio2 = false;
            // if the selectedAnalyzePlateWellList is selected
            if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList != null &&
                MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count > 0)
            {
                int g = 0;
                string ExperimentType = "Absolute Quantification";
                for (g = 0; g < MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList.Count; g++)
                {
                    MainForm.QSMainForm.FindExperimentType(MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.ExperimentName, out ExperimentType);
                    // This is the same test as ContainsRatio, so for the same selection both
                    // methods always return the same value.
                    if (MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown ||
                        // A Well Can Have Two Unknowns Assigned To It
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Unknown && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Reference ||
                        // A Well Can Have Two References Assigned To It
                        MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[0] == Well.Type_Reference && MainForm.QSMainForm.QSAnalyzeTableCtrl1.selectedAnalyzePlateWellList[g].w.AssayType[1] == Well.Type_Unknown)
                    {
                        HasRatio2 = true;
                        break;
                    }
                }
            }
            return HasRatio2;
        }



        //============================================
        //    ResetChartBitmaps

        /// <summary>
        /// Resets the bitmap images for the chart control
        /// </summary>
        /// <param name="chartType"></param>
        public void ResetChartBitmaps(MainForm.ChartType chartType)
        {
            // Only the four chart types tested here reset anything. Concentration, CNV and ratio
            // chart types fall through and leave every cached image as it is.
            if (chartType == MainForm.ChartType.FAM_VERSUS_VIC)
            {
                // The two-channel chart keeps its own images, separate from the single-channel
                // amplitude charts.
                qsFAMvsVICZedChartCtrl1.chartFAMvsVIC.ResetChartBitmaps();
            }
            // if data type = FAM and VIC amplitude
            else if (chartType == MainForm.ChartType.FAM_VIC)
            {
                // reset the chart bitmaps
                this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ResetChartBitmaps();
                // The amplitude chart and its histogram are reset as a pair, so both images of a
                // channel are redrawn together.
                this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ResetChartBitmaps();
                // FAM_VIC resets both channels. FAM or VIC alone leaves the other channel's images
                // untouched.
                this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ResetChartBitmaps();
                this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ResetChartBitmaps();
            }
            else if (chartType == MainForm.ChartType.FAM)
            {
                // reset the chart bitmaps
                this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitude.ResetChartBitmaps();
                // The histogram is reset together with the FAM amplitude chart.
                this.qsFAM_VICZedChartsCtrl1.qsFAMChartCtrl1.chartAmplitudeHistogram.ResetChartBitmaps();
            }
            else if (chartType == MainForm.ChartType.VIC)
            {
                // reset the chart bitmaps
                this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitude.ResetChartBitmaps();
                // The histogram is reset together with the VIC amplitude chart.
                this.qsFAM_VICZedChartsCtrl1.qsVICChartCtrl1.chartAmplitudeHistogram.ResetChartBitmaps();
            }
        }

    }
}
