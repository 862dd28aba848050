/*
 * Immutable holder for calibration results: an accepted-event count plus parallel arrays of mean
 * and standard-deviation amplitudes, any entry of which may be null.
 */
namespace ZenraBex
{
    public class ColorCalibrationData
    {
        public int AcceptedEvents { get; private set; }
        public float?[] MeanAmplitude { get; private set; }
        public float?[] StdDevAmplitude { get; private set; }

        /// <summary>
        /// Stores the caller's array references directly, so later changes to those arrays show
        /// through.
        /// </summary>
        public ColorCalibrationData(int acceptedEvents, float?[] meanAmplitude, float?[] stdDevAmplitude)
        {
            AcceptedEvents = acceptedEvents;
            MeanAmplitude = meanAmplitude;
            StdDevAmplitude = stdDevAmplitude;
        }
    }
}
