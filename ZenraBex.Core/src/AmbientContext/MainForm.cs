/*
 * Holds one process-wide IAmbientContext in a static field and exposes it through QSMainForm.
 */
using System;

namespace ZenraBex.AmbientContext
{
    public class MainForm
    {
        private static IAmbientContext _ambientContext;
        public static IAmbientContext QSMainForm
        {
            get
            {
                // Reading before any value is set, or after null is assigned, throws instead of
                // returning null.
                if (_ambientContext == null)
                {
                    throw new InvalidOperationException("The 'QSMainForm' Ambient Conxtext has not been initialized.");
                }

                return _ambientContext;
            }
            set { _ambientContext = value; }
        }
    }
}
