/*
 * Edits a LabSettings object in place through a modal dialog, writing most changes straight into
 * the live settings and their peak processing parameters as the user works, not only on Ok. A
 * snapshot taken at construction lets Cancel undo those writes and gives Ok a reference point for
 * comparison. The numeric text boxes share one pattern: their Validating handler parses the text,
 * range checks it and stores it, then rewrites the box from the stored value so rejected input
 * snaps back. ProcessDialogKey runs the same handlers on Enter. The experiment type radio buttons
 * also reuse them to push preset values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
using System.IO;
using DravaRel;

namespace ZenraBex
{
	public partial class LabSettingsForm : Form
	{
		/// <summary>
		/// Live settings passed in by the caller. Handlers modify this object directly, so the
		/// caller sees changes even before the dialog closes.
		/// </summary>
		private LabSettings _settings;
        /// <summary>
        /// Snapshot built from the incoming settings when the form opens. Cancel restores from it,
        /// and Ok passes it to CompareSettingsForReprocessRawData.
        /// </summary>
        private LabSettings _backupSettings;
        /// <summary>
        /// Alias for _settings.PeakDataProcessingParameters, re-read by SetDefaults. Every numeric
        /// Validating handler writes through it.
        /// </summary>
        private PeakDataProcessingParameters _parameters;
        private const string CSVDefaultExtension = ".csv";
        /// <summary>
        /// File dialog filter in description|pattern form, offering only .csv files.
        /// </summary>
        private const string DigitalFilterFiles = "Digital Filter Files|*.csv";

        /// <summary>
        /// Order matters here. SetDefaults checks the stored experiment type's radio button, and
        /// that button's handler overwrites the minimum quality and width sigma multiplier with
        /// presets. The lines after SetDefaults put back the values held in the snapshot.
        /// </summary>
        public LabSettingsForm(LabSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            _backupSettings = new LabSettings(settings);
            SetDefaults();
            // Restores the quality gate that the radio button preset (0.5 or 1) replaced. Setting
            // Text alone raises no Validating event, so the handler is called directly to store
            // the value in _parameters.
            qualityMinimumValueTextBox.Text = _backupSettings.PeakDataProcessingParameters.MinQualityGate.ToString();
            qualityMinimumValueTextBox_Validating(null, null);
            // Same for the width sigma multiplier, which the preset replaced with
            // DefaultWidthSigmaMultiplier.
            widthGateSigmaMultiplierTextBox.Text = _backupSettings.PeakDataProcessingParameters.WidthSigmaMultiplier.ToString();
            widthGateSigmaMultiplierTextBox_Validating(null, null);
            // The designer assigns Checked from the bound setting before attaching the
            // CheckedChanged handler, so the path box's enabled state is synced here by hand.
            overrideFolderPathTextBox.Enabled = overrideRoutinesFolderCheckBox.Checked;
            displayExtendedTableColumnsCheckBox.Checked = _settings.DisplayExtendedTableColumns;
        }
        
        /// <summary>
        /// Fills every control from _settings. Restore Defaults reuses it after the settings object
        /// has been reset. Assigning Checked raises CheckedChanged only when the value actually
        /// changes, so dependent enable states follow along through the existing handlers.
        /// </summary>
        void SetDefaults()
        {
	        widthDisplayExcludedCheckBox.Checked = _settings.DisplayExcludedMask.Width;
	        minAmplitudeDisplayExcludedCheckBox.Checked = _settings.DisplayExcludedMask.MinAmplitude;
	        qualityDisplayExcludedCheckBox.Checked = _settings.DisplayExcludedMask.Quality;
	        verticalStreakDisplayExcludedCheckBox.Checked = _settings.DisplayExcludedMask.VerticalStreak;

	        // Re-read on each call, so that if _settings.SetDefaults installed a new parameters
	        // object, later handlers write into that one.
	        _parameters = _settings.PeakDataProcessingParameters;
	        widthCheckBox.Checked = _parameters.GatingMask.Width;
	        minAmplitudeCheckBox.Checked = _parameters.GatingMask.MinAmplitude;
	        qualityCheckBox.Checked = _parameters.GatingMask.Quality;
	        verticalStreakCheckBox.Checked = _parameters.GatingMask.VerticalStreak;

	        // float.ToString and float.TryParse both use the current culture, so the text shown
	        // here parses back to the same value in the Validating handlers.
	        widthGateSigmaMultiplierTextBox.Text = _parameters.WidthSigmaMultiplier.ToString();
	        widthGateMinimumWidthTextBox.Text = _parameters.MinWidthGate.ToString();
	        widthGateMaximumWidthTextBox.Text = _parameters.MaxWidthGate.ToString();

	        verticalStreakMinStdevWidthDensityTextBox.Text = _parameters.VerticalStreakMinStdevWidthDensity.ToString();
	        verticalStreakMinStdevAmplitudeDensityTextBox.Text = _parameters.VerticalStreakMinStdevAmplitudeDensity.ToString();
	        verticalStreakSigmaMultiplierTextBox.Text = _parameters.VerticalStreakSigmaMultiplier.ToString();

	        // Raises readParametersFromFileCheckBox_CheckedChanged when the value differs, which
	        // enables or disables the browse button and the path box.
	        readParametersFromFileCheckBox.Checked = _settings.EnableCustomDigitalFilterCsvFile;
	        filterParametersFileTextBox.Text = _settings.CustomDigitalFilterCsvFile;
	        
	        triggerSigmaMultiplierTextBox.Text = _parameters.TriggerSigmaMultiplier.ToString();
	        triggerFixedOffsetTextBox.Text = _parameters.TriggerFixedOffset.ToString();
	        
	        // Each case clears and then sets its button, so CheckedChanged fires even when the
	        // button is already checked, as ABS is from the designer. That handler then applies
	        // the preset quality and width sigma values. An experiment type outside these three
	        // leaves the radio buttons as they are.
	        switch (_parameters.ExperimentType)
	        {
		        case ExperimentType.Abs:
			        setAbsExperimentTypeRadioButton.Checked = false;
			        setAbsExperimentTypeRadioButton.Checked = true;
			        break;
		        case ExperimentType.Cnv:
			        setCnvExperimentTypeRadioButton.Checked = false;
			        setCnvExperimentTypeRadioButton.Checked = true;
			        break;
		        case ExperimentType.Red:
			        setRedExperimentTypeRadioButton.Checked = false;
			        setRedExperimentTypeRadioButton.Checked = true;
			        break;
	        }
	        
	        amplitudeMinimumValueTextBox.Text = _parameters.MinAmplitudeGate.ToString();

	        enableAdaptiveWidthGatingCheckBox.Checked = _settings.EnableAdaptiveWidthGating;

            // Rejects
            chkSaveRejectsToCSVFile.Checked = _settings.SaveRejectsToCSVFile;

            // Droplet Volume
            overrideDropletVolumeCheckBox.Checked = _parameters.OverrideDropletVolume;
            dropletVolumeTextBox.Text = _parameters.DropletVolume.ToString();
        }

		/// <summary>
		/// Runs before the form closes with the DialogResult.OK assigned in the designer. The
		/// numeric fields were already stored by their Validating handlers, so only the checkbox
		/// masks are gathered here.
		/// </summary>
		private void OkButton_Click( object sender, EventArgs e )
		{
            // New mask objects are built and assigned whole, rather than editing fields on the
            // existing masks.
            GatingMask gatingMask = new GatingMask();

            GatingMask displayExcludedMask = new GatingMask();
	        displayExcludedMask.Width = widthDisplayExcludedCheckBox.Checked;
	        displayExcludedMask.MinAmplitude = minAmplitudeDisplayExcludedCheckBox.Checked;
	        displayExcludedMask.Quality = qualityDisplayExcludedCheckBox.Checked;
	        displayExcludedMask.VerticalStreak = verticalStreakDisplayExcludedCheckBox.Checked;
	        _settings.DisplayExcludedMask = displayExcludedMask;

        	
	        gatingMask.Width = widthCheckBox.Checked;
	        gatingMask.MinAmplitude = minAmplitudeCheckBox.Checked;
	        gatingMask.Quality = qualityCheckBox.Checked;
	        gatingMask.VerticalStreak = verticalStreakCheckBox.Checked;
	        _parameters.GatingMask = gatingMask;
	        
	        // Marks lab settings as active on Ok; Cancel clears the same flag.
	        _settings.EnableLabSettings = true;	        
	        // Called after the masks and EnableLabSettings are written, so the comparison sees the
	        // final values against the snapshot taken at open.
	        _settings.CompareSettingsForReprocessRawData(_backupSettings);
	        
	        _settings.DisplayExtendedTableColumns = displayExtendedTableColumnsCheckBox.Checked;
        }

        /// <summary>
        /// DeepCopy from the snapshot undoes every change the handlers wrote into _settings during
        /// the session. Lab settings are then switched off.
        /// </summary>
        private void cancelButton_Click( object sender, EventArgs e )
        {
	        _settings.DeepCopy(_backupSettings);
	        _settings.EnableLabSettings = false;
        }

        private void readParametersFromFileCheckBox_CheckedChanged( object sender, EventArgs e )
        {
	        _settings.EnableCustomDigitalFilterCsvFile = readParametersFromFileCheckBox.Checked;
	        browseButton.Enabled = readParametersFromFileCheckBox.Checked;
	        filterParametersFileTextBox.Enabled = readParametersFromFileCheckBox.Checked;
	        
        }

        /// <summary>
        /// Picks the starting folder. When the path box is blank, it uses the entry assembly's
        /// folder. Otherwise it uses the folder of the typed path if that folder exists.
        /// Path.GetDirectoryName throws ArgumentException for malformed paths; the exception is
        /// swallowed and directory stays null. Directory.Exists(null) returns false, so the
        /// assembly folder is used again.
        /// </summary>
        private void browseButton_Click( object sender, EventArgs e )
        {
            // Get filename
	        OpenFileDialog openFileDialog = new OpenFileDialog();
	        openFileDialog.Title = "Open Custom Digital Filter File";
	        openFileDialog.DefaultExt = CSVDefaultExtension;
	        openFileDialog.Filter = DigitalFilterFiles;
	        openFileDialog.FilterIndex = 1;
            // Set initial directory
	        if (string.IsNullOrWhiteSpace(filterParametersFileTextBox.Text))
            {
                openFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }
 	        else
	        {
                string directory = null;
                try
                {
                    directory = Path.GetDirectoryName(filterParametersFileTextBox.Text);
                }
                catch (ArgumentException)
                {
                }
                if (Directory.Exists(directory))
                    openFileDialog.InitialDirectory = directory;
                else
                    openFileDialog.InitialDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                    
	        }
	        
            
	        System.Windows.Forms.DialogResult result = openFileDialog.ShowDialog(this);
	        if (result == System.Windows.Forms.DialogResult.OK)
	        {
		        // Setting Text in code raises no Validating event, so the handler is called
		        // explicitly to store the chosen path in _settings.
		        filterParametersFileTextBox.Text = openFileDialog.FileName;
                filterParametersFileTextBox_Validating(null, null);
             }
        }

        /// <summary>
        /// Adaptive and fixed width gating are exclusive in the UI. The sigma multiplier is
        /// editable only while adaptive gating is on, and the minimum and maximum widths only while
        /// it is off.
        /// </summary>
        private void enableAdaptiveWidthGatingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _settings.EnableAdaptiveWidthGating = enableAdaptiveWidthGatingCheckBox.Checked;
            widthGateSigmaMultiplierTextBox.Enabled = enableAdaptiveWidthGatingCheckBox.Checked;
            lblWidthGateSigmaMultiplier.Enabled = enableAdaptiveWidthGatingCheckBox.Checked;

            widthGateMinimumWidthTextBox.Enabled = !enableAdaptiveWidthGatingCheckBox.Checked;
            lblWidthGateMinimumWidth.Enabled = !enableAdaptiveWidthGatingCheckBox.Checked;

            widthGateMaximumWidthTextBox.Enabled = !enableAdaptiveWidthGatingCheckBox.Checked;
            lblWidthGateMaximumWidth.Enabled = !enableAdaptiveWidthGatingCheckBox.Checked;

        }

        /// <summary>
        /// RadioButton raises CheckedChanged on both the button losing the check and the one
        /// gaining it. The guard lets only the newly checked button apply its presets.
        /// </summary>
        private void setAbsExperimentTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (setAbsExperimentTypeRadioButton.Checked)
            {
                _parameters.ExperimentType = ExperimentType.Abs;
                // The preset quality goes through the Validating handler, so it is range checked
                // against 0 to 1 and stored in _parameters. ABS and CNV both use 0.5.
                qualityMinimumValueTextBox.Text = ((float)0.5).ToString();
                qualityMinimumValueTextBox_Validating(null, null);
                widthGateSigmaMultiplierTextBox.Text = _parameters.DefaultWidthSigmaMultiplier.ToString();
                widthGateSigmaMultiplierTextBox_Validating(null, null);
            }
        }

        private void setCnvExperimentTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (setCnvExperimentTypeRadioButton.Checked)
            {
                _parameters.ExperimentType = ExperimentType.Cnv;
                qualityMinimumValueTextBox.Text = ((float)0.5).ToString();
                qualityMinimumValueTextBox_Validating(null, null);
                widthGateSigmaMultiplierTextBox.Text = _parameters.DefaultWidthSigmaMultiplier.ToString();
                widthGateSigmaMultiplierTextBox_Validating(null, null);
            }
        }

        private void setRedExperimentTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (setRedExperimentTypeRadioButton.Checked)
            {
                _parameters.ExperimentType = ExperimentType.Red;
                // RED uses a preset quality of 1, the top of the accepted 0 to 1 range.
                qualityMinimumValueTextBox.Text = ((float)1).ToString();
                qualityMinimumValueTextBox_Validating(null, null);
                widthGateSigmaMultiplierTextBox.Text = _parameters.DefaultWidthSigmaMultiplier.ToString();
                widthGateSigmaMultiplierTextBox_Validating(null, null);
            }

        }

        /// <summary>
        /// Resets the settings object for the current instrument and experiment type, then reloads
        /// every control from it.
        /// </summary>
        private void restoreDefaultsButton_Click(object sender, EventArgs e)
        {
            _settings.SetDefaults(_parameters.InstrumentType, _parameters.ExperimentType);
            SetDefaults();
            // reset related settings
            overrideRoutinesFolderCheckBox.Checked = false;
        }

        /// <summary>
        /// Without this override, Enter reaches the base implementation, which presses the
        /// AcceptButton (Ok) and closes the dialog. When one of the listed text boxes has focus,
        /// its Validating handler commits the value and returning false keeps the dialog open.
        /// Masking with Keys.KeyCode drops modifier bits, so Shift+Enter is treated the same way.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
	        if ((keyData & Keys.KeyCode) == Keys.Return)
	        {
		        if (filterParametersFileTextBox.ContainsFocus)
		        {
			        filterParametersFileTextBox_Validating(null, null);
			        return false;
		        }

                if (triggerSigmaMultiplierTextBox.ContainsFocus)
                {
                    triggerSigmaMultiplierTextBox_Validating(null, null);
                    return false;
                }

                if (triggerFixedOffsetTextBox.ContainsFocus)
                {
                    triggerFixedOffsetTextBox_Validating(null, null);
                    return false;
                }

                if (amplitudeMinimumValueTextBox.ContainsFocus)
                {
                    amplitudeMinimumValueTextBox_Validating(null, null);
                    return false;
                }

                if (qualityMinimumValueTextBox.ContainsFocus)
                {
                    qualityMinimumValueTextBox_Validating(null, null);
                    return false;
                }

                if (verticalStreakSigmaMultiplierTextBox.ContainsFocus)
                {
                    verticalStreakSigmaMultiplierTextBox_Validating(null, null);
                    return false;
                }

                if (verticalStreakMinStdevAmplitudeDensityTextBox.ContainsFocus)
                {
                    verticalStreakMinStdevAmplitudeDensityTextBox_Validating(null, null);
                    return false;
                }

                if (verticalStreakMinStdevWidthDensityTextBox.ContainsFocus)
                {
                    verticalStreakMinStdevWidthDensityTextBox_Validating(null, null);
                    return false;
                }

                if (widthGateSigmaMultiplierTextBox.ContainsFocus)
                {
                    widthGateSigmaMultiplierTextBox_Validating(null, null);
                    return false;
                }

                if (widthGateMinimumWidthTextBox.ContainsFocus)
                {
                    // The sender tells the shared handler which width bound to parse. A null
                    // sender would be treated as the maximum.
                    widthGateWidthTextBox_Validating(widthGateMinimumWidthTextBox, null);
                    return false;
                }

                if (widthGateMaximumWidthTextBox.ContainsFocus)
                {
                    widthGateWidthTextBox_Validating(widthGateMaximumWidthTextBox, null);
                    return false;
                }

                if (dropletVolumeTextBox.ContainsFocus)
                {
                    dropletVolumeTextBox_Validating(dropletVolumeTextBox, null);
                    return false;
                }



            }
            // Other keys fall through to normal dialog handling. So does Enter in controls not
            // listed above, such as the routines path box.
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// The path is stored exactly as entered, including empty text, with no check on the file.
        /// </summary>
        private void filterParametersFileTextBox_Validating(object sender, CancelEventArgs e)
        {
            _settings.CustomDigitalFilterCsvFile = filterParametersFileTextBox.Text;
        }

        /// <summary>
        /// Shared pattern for the numeric boxes. Text that fails to parse, or is negative, is
        /// ignored, and the box is rewritten from the stored value. Typing -2 or abc therefore
        /// snaps back to the previous value. The CancelEventArgs is not used, so focus always moves
        /// on.
        /// </summary>
        private void triggerSigmaMultiplierTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (float.TryParse(triggerSigmaMultiplierTextBox.Text, out result))
            {
                if (result >= 0.0f)
                {
                    _parameters.TriggerSigmaMultiplier = result;
                }
            }
            triggerSigmaMultiplierTextBox.Text = _parameters.TriggerSigmaMultiplier.ToString();
        }

        private void triggerFixedOffsetTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (float.TryParse(triggerFixedOffsetTextBox.Text, out  result))
            {
                if (result >= 0.0f)
                {
                    _parameters.TriggerFixedOffset = result;
                }
            }
            triggerFixedOffsetTextBox.Text = _parameters.TriggerFixedOffset.ToString();
        }

        private void amplitudeMinimumValueTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (float.TryParse(amplitudeMinimumValueTextBox.Text, out result))
            {
                if (result >= 0.0f)
                {
                    _parameters.MinAmplitudeGate = result;
                }
            }
            amplitudeMinimumValueTextBox.Text = _parameters.MinAmplitudeGate.ToString();
        }

        /// <summary>
        /// Accepts only 0 to 1 inclusive. For example, 1.5 is rejected and the box shows the old
        /// value again.
        /// </summary>
        private void qualityMinimumValueTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (float.TryParse(qualityMinimumValueTextBox.Text, out result))
            {
                if ((result >= 0.0f) && (result <= 1.0f))
                {
                    _parameters.MinQualityGate = result;
                }
            }
            qualityMinimumValueTextBox.Text = _parameters.MinQualityGate.ToString();
        }

        private void verticalStreakSigmaMultiplierTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (float.TryParse(verticalStreakSigmaMultiplierTextBox.Text, out result))
            {
                if(result >= 0.0f)
                {
                    _parameters.VerticalStreakSigmaMultiplier = result;
                }
            }
            verticalStreakSigmaMultiplierTextBox.Text = _parameters.VerticalStreakSigmaMultiplier.ToString();
        }

        private void verticalStreakMinStdevAmplitudeDensityTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (float.TryParse(verticalStreakMinStdevAmplitudeDensityTextBox.Text, out result))
            {
                if (result >= 0.0f)
                {
                    _parameters.VerticalStreakMinStdevAmplitudeDensity = result;
                }
            }
            verticalStreakMinStdevAmplitudeDensityTextBox.Text = _parameters.VerticalStreakMinStdevAmplitudeDensity.ToString();
        }

        private void verticalStreakMinStdevWidthDensityTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (float.TryParse(verticalStreakMinStdevWidthDensityTextBox.Text, out result))
            {
                if (result >= 0.0f)
                {
                    _parameters.VerticalStreakMinStdevWidthDensity = result;
                }
            }
            verticalStreakMinStdevWidthDensityTextBox.Text = _parameters.VerticalStreakMinStdevWidthDensity.ToString();
        }

        private void widthGateSigmaMultiplierTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (float.TryParse(widthGateSigmaMultiplierTextBox.Text, out result))
            {
                if (result >= 0.0f)
                {
                    _parameters.WidthSigmaMultiplier = result;
                }
            }
            widthGateSigmaMultiplierTextBox.Text = _parameters.WidthSigmaMultiplier.ToString();
        }

        /// <summary>
        /// Handles both width boxes, choosing by sender. Any sender other than the minimum box,
        /// including null, is treated as the maximum.
        /// </summary>
        private void widthGateWidthTextBox_Validating(object sender, CancelEventArgs e)
        {
            float result;
            if (sender == widthGateMinimumWidthTextBox)
            {
                if (float.TryParse(widthGateMinimumWidthTextBox.Text, out result))
                {
                    if (result >= 0.0f)
                    {
                        _parameters.MinWidthGate = result;
                    }
                }
            }
            else
            {
                if (float.TryParse(widthGateMaximumWidthTextBox.Text, out result))
                {
                    if (result >= 0.0f)
                    {
                        _parameters.MaxWidthGate = result;
                    }
                }
            }

            // Keeps the minimum no greater than the maximum by swapping them. With minimum 10 and
            // a new maximum of 4, the result is minimum 4 and maximum 10, and both boxes are
            // rewritten.
            if (_parameters.MinWidthGate > _parameters.MaxWidthGate)
            {
                result = _parameters.MaxWidthGate;
                _parameters.MaxWidthGate = _parameters.MinWidthGate;
                _parameters.MinWidthGate = result;
            }

            widthGateMinimumWidthTextBox.Text = _parameters.MinWidthGate.ToString();
            widthGateMaximumWidthTextBox.Text = _parameters.MaxWidthGate.ToString();
        }

        /// <summary>
        /// The display-excluded box and the threshold only matter while this gate is applied, so
        /// they are disabled along with it.
        /// </summary>
        private void minAmplitudeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            minAmplitudeDisplayExcludedCheckBox.Enabled = minAmplitudeCheckBox.Checked;
            amplitudeMinimumValueTextBox.Enabled = minAmplitudeCheckBox.Checked;
        }

        /// <summary>
        /// The vertical streak thresholds sit in their own group box and stay enabled; only the
        /// display option follows this box.
        /// </summary>
        private void verticalStreakCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            verticalStreakDisplayExcludedCheckBox.Enabled = verticalStreakCheckBox.Checked;
        }

        private void qualityCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            qualityDisplayExcludedCheckBox.Enabled = qualityCheckBox.Checked;
            qualityMinimumValueTextBox.Enabled = qualityCheckBox.Checked;
        }

        private void widthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            widthDisplayExcludedCheckBox.Enabled = widthCheckBox.Checked;
        }

        /// <summary>
        /// Written to the live settings immediately; Cancel reverts it through the snapshot.
        /// </summary>
        private void chkSaveRejectsToCSVFile_CheckedChanged(object sender, EventArgs e)
        {
            _settings.SaveRejectsToCSVFile = chkSaveRejectsToCSVFile.Checked;
        }

        /// <summary>
        /// Folder picker for the routines override. The chosen path goes into a text box bound to
        /// the application settings with OnPropertyChanged, so the setting updates as soon as Text
        /// changes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = @"C:\DrariRel\Routines";
            if (DialogResult.OK == dlg.ShowDialog())
            {
                overrideFolderPathTextBox.Text = dlg.SelectedPath;
            }
        }

        private void overrideRoutinesFolderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            overrideFolderPathTextBox.Enabled = overrideRoutinesFolderCheckBox.Checked;
        }

        /// <summary>
        /// Writes the choice into both the live settings and the snapshot. A later Cancel, which
        /// restores from the snapshot, therefore keeps the applied column choice. It then asks the
        /// main form to refresh its table.
        /// </summary>
        private void DisplayApplyButton_Click(object sender, EventArgs e)
        {
            _settings.DisplayExtendedTableColumns = displayExtendedTableColumnsCheckBox.Checked;
            _backupSettings.DisplayExtendedTableColumns = displayExtendedTableColumnsCheckBox.Checked;

            MainForm.QSMainForm.DisplayExtendedTableColumns();
        }

        /// <summary>
        /// Stored in _parameters immediately. The volume box and its label are editable only while
        /// the override is on.
        /// </summary>
        private void overrideDropletVolumeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _parameters.OverrideDropletVolume = overrideDropletVolumeCheckBox.Checked;

            dropletVolumeTextBox.Enabled = overrideDropletVolumeCheckBox.Checked;
            lblDropletVolume.Enabled = overrideDropletVolumeCheckBox.Checked;
        }

        /// <summary>
        /// Parsed values are clamped into 0.05 to 2.0 rather than rejected, so 5 becomes 2 and 0
        /// becomes 0.05. Unparseable text leaves the stored volume unchanged, and the box shows it
        /// again.
        /// </summary>
        private void dropletVolumeTextBox_Validating(object sender, CancelEventArgs e)
        {
            float val;
            if (float.TryParse(dropletVolumeTextBox.Text, out val))
            {
                val = Math.Max(val, 0.05f);
                val = Math.Min(val, 2.0f);

                _parameters.DropletVolume = val;
            }

            dropletVolumeTextBox.Text = _parameters.DropletVolume.ToString();
        }
    }
}
