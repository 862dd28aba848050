/*
 * Exception type for color-calibration errors; its constructors pass any message and inner
 * exception straight to Exception.
 */
using System;

namespace ZenraBex
{
    public class ColorCalibrationException : Exception
    {
        public ColorCalibrationException() { }

        public ColorCalibrationException(string message) : base(message) { }

        public ColorCalibrationException(string message, Exception innerException) : base(message, innerException) { }

    }
}
