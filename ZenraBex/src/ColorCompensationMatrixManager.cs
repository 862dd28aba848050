/*
 * Writes a dye set's color compensation matrix into the instrument's persistent settings, and
 * serves matrices from a cache held on the main form. Save reads the settings from the instrument
 * control and copies four matrix values into the slot or slots chosen by the dye set mask. It then
 * sets the matching bits, writes the settings back and reads them again, and any failure becomes
 * an exception. The reading methods do not contact the instrument: they query
 * MainForm.instrumentFirstColorCompensationMatrices and only require the instrument control to
 * exist. Each Try method turns those exceptions into a false result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QLShared;
using System.Windows.Forms;
using DravaRel;


namespace ZenraBex
{
    public class ColorCompensationMatrixManager : IColorCompensationMatrixManager
    {
        /// <summary>
        /// Every member reads the instrument control, the logger and the matrix cache through this
        /// form, so a null form makes each public method throw.
        /// </summary>
        MainForm _mainForm;
        public ColorCompensationMatrixManager(MainForm mainForm)
        {
            _mainForm = mainForm;
        }
        /// <summary>
        /// Write-only, so the owner can rebind the manager to another form after construction;
        /// assigning null makes later calls throw.
        /// </summary>
        public MainForm MainForm { set { _mainForm = value; } }
        #region IColorCompensationMatrixManager Members

        public void Save(ColorCompensationMatrix matrix)
        {
            // Null input and a missing instrument control both fail before any settings are read,
            // so the instrument is left untouched.
            if (matrix == null || _mainForm == null)
                throw new Exception();
            if (_mainForm.gener8BetaBox2Control == null)
            {
                throw new InvalidOperationException();
            }
            int status;
            // The out parameter replaces this instance, so the values written below start from
            // what the instrument currently holds rather than from defaults.
            ManagedQLBetaBox2InstrumentSettings persistentSettings = new ManagedQLBetaBox2InstrumentSettings();
            status = _mainForm.gener8BetaBox2Control.GetPersistentSettings(
                            out persistentSettings, (ManagedLoggerObject)_mainForm.RunRoutine.Logger);
            if (status != 0)
            {
                throw new Exception();
            }
            _mainForm.ValidateInstrumentPersistentSettings(persistentSettings, matrix.DyeSet.Name, true);

            // Each case compiles only because the ShipColorSetMasks values are distinct constants;
            // an unlisted mask throws before anything is written to the instrument.
            switch (matrix.DyeSet.Mask)
            {
                case ShipColorSetMasks.MASK_0001:
                    // Only the first four matrix values are copied, so matrix.Matrix must hold at
                    // least four elements or the loop throws.
                    for (int i = 0; i < 4; i++)
                    {
                        persistentSettings.CompensationMatrix0001[i] = matrix.Matrix[i];
                    }
                    persistentSettings.CompensationMatrixMask |= (ushort)QLInstrumentSettingsCompensationMatrixMask.MASK_0001;
                    break;
                // A FAM/HEX or an EVA matrix fills both the 0002 and the 0004 slot and sets both
                // bits, so saving either one overwrites the other slot.
                case ShipColorSetMasks.MASK_0002:
                case ShipColorSetMasks.MASK_0004:
                    for (int i = 0; i < 4; i++)
                    {
                        persistentSettings.CompensationMatrix0002[i] = matrix.Matrix[i];

                    }
                    persistentSettings.CompensationMatrixMask |= (ushort)QLInstrumentSettingsCompensationMatrixMask.MASK_0002;
                    for (int i = 0; i < 4; i++)
                    {
                        persistentSettings.CompensationMatrix0004[i] = matrix.Matrix[i];

                    }
                    persistentSettings.CompensationMatrixMask |= (ushort)QLInstrumentSettingsCompensationMatrixMask.MASK_0004;
                    break;
                default:
                    throw new Exception();

            }

            // The mask bits are OR-ed into the value that was read, so bits for slots saved
            // earlier stay set.
            status = _mainForm.gener8BetaBox2Control.SetPersistentSettings(ref persistentSettings, (ManagedLoggerObject)_mainForm.RunRoutine.Logger);
            if (status != 0)
            {
                // Setting TopMost and clearing it again raises the main form above other windows,
                // so the message box that follows appears in front.
                _mainForm.TopMost = true;
                _mainForm.TopMost = false;
                _mainForm.ShowMessageBox("Cannot Write the Color Compensation Matrix to the Instrument's flash memory.\n" +
                                           "Make sure the computer is properly connected to the instrument and try again.",
                                           "ZenraBex Error", MessageBoxButtons.OK, MessageBoxIcon.None,
                                           MessageBoxDefaultButton.Button1);
                throw new Exception();
            }
            // The settings are read back after the write, and the result is validated against the
            // same dye set name before its status is checked.
            status = _mainForm.gener8BetaBox2Control.GetPersistentSettings(out persistentSettings, (ManagedLoggerObject)_mainForm.RunRoutine.Logger);
            _mainForm.ValidateInstrumentPersistentSettings(persistentSettings, matrix.DyeSet.Name, true);
            if (status != 0)
            {
                _mainForm.TopMost = true;
                _mainForm.TopMost = false;
                _mainForm.ShowMessageBox("Cannot Read the Color Compensation Matrix from the Instrument.\n" +
                                           "Run the Diagnostic application to setup the Instrument's flash memory.",
                                           "ZenraBex Error", MessageBoxButtons.OK, MessageBoxIcon.None,
                                           MessageBoxDefaultButton.Button1);
                throw new Exception();
            }
            // The run can be enabled only after a write and read-back that both succeed.
            _mainForm.IsInstrumentPresent = true;
            _mainForm.RunButton.Enabled = true;
        }

        /// <summary>
        /// Any exception from Save, including a null matrix or an unsupported mask, yields false;
        /// the instrument settings may already have been written when a later step fails.
        /// </summary>
        public bool TrySave(ColorCompensationMatrix matrix)
        {
            try
            {
                Save(matrix);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public ColorCompensationMatrix GetMatrix(DyeSet dyeSet)
        {
            if (dyeSet == null || _mainForm == null)
                throw new Exception();
            if (_mainForm.gener8BetaBox2Control == null)
            {
                throw new InvalidOperationException();
            }
            ColorCompensationMatrix colorCompensationMatrix;
            // The cache is keyed by dye set name, so two DyeSet objects with the same name get the
            // same matrix; an unknown name returns null, not an exception.
            if (_mainForm.instrumentFirstColorCompensationMatrices.TryGetValue(dyeSet.Name, out colorCompensationMatrix))
            {
                // Callers get a new wrapper, built from the cached entry's dye set and values with
                // the third argument false, rather than the cached object itself.
                return new ColorCompensationMatrix(colorCompensationMatrix.DyeSet, colorCompensationMatrix.Matrix, false);
            }
            return null;
        }

        /// <summary>
        /// Returns false both when GetMatrix throws and when the name is not cached, so false alone
        /// does not say which case happened.
        /// </summary>
        public bool TryGetMatrix(DyeSet dyeSet, out ColorCompensationMatrix colorCompensationMatrix)
        {
            try
            {
                colorCompensationMatrix = GetMatrix(dyeSet);
            }
            catch
            {
                colorCompensationMatrix = null;
            }
            return colorCompensationMatrix != null;
        }

        public IList<ColorCompensationMatrix> GetSupportedMatrices()
        {
 
            if (_mainForm == null)
                throw new Exception();
            if (_mainForm.gener8BetaBox2Control == null)
            {
                throw new InvalidOperationException();
            }
            // Sorted ascending by DyeSet.Index; OrderBy is stable, so equal indexes keep the
            // cache's enumeration order.
            var q = _mainForm.instrumentFirstColorCompensationMatrices.Values.OrderBy(m => m.DyeSet.Index);
            return q.ToList();
            
        }

        /// <summary>
        /// An empty cache gives an empty list and therefore true; only an exception gives false and
        /// a null list.
        /// </summary>
        public bool TryGetSupportedMatrices(out IList<ColorCompensationMatrix> supportedMatrices)
        {
            try 
            { 
                supportedMatrices = GetSupportedMatrices(); 
            }
            catch
            {
                supportedMatrices = null;
            }
            return supportedMatrices != null ;
        }

        /// <summary>
        /// Returns two fixed 1.2 factors whatever dye set is passed, null included, as a new array
        /// on each call.
        /// </summary>
        public float[] GetSkinnedCalDropletsScaleFactors(DyeSet dyeSet)
        {
            return new float[] {1.2f, 1.2f};
        }
        #endregion
    }

    /// <summary>DyeSet.Mask of the shipped dye sets (FAM/VIC, FAM/HEX, EVA).</summary>
    public static class ShipColorSetMasks
    {
        /// <summary>
        /// These are const aliases of the DyeSet masks so that Save can use them as switch case
        /// labels.
        /// </summary>
        public const uint MASK_0001 = DyeSet.FamVicMask, MASK_0002 = DyeSet.FamHexMask, MASK_0004 = DyeSet.EvaMask;
    }

    /// <summary>Bits of the instrument settings' CompensationMatrixMask: one per CompensationMatrix000N slot.</summary>
    public enum QLInstrumentSettingsCompensationMatrixMask : ushort { MASK_0001 = 1, MASK_0002 = 2, MASK_0004 = 4 }
}
