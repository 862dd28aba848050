namespace QLShared
{
    /// <summary>
    /// Indices of the colour calibration data: dye colour (channel) and concentration level.
    /// </summary>
    public class ColorCalibration
    {
        public enum Color
        {
            Red = 0,
            Green = 1
        }

        public enum Conc
        {
            Hi = 0,
            Lo = 1
        }
    }
}
