/*
 * Runs startProtected only if the licence check returns true; exceptions from either step are
 * shown through ExceptionHandler and not rethrown.
 */
using System;
using Ac.Gui.Forms;

namespace TelvoTor.Licensing
{
    public static class LicencingValidation
    {
        public static void StartIfValid(Action startProtected, Action checkSoftwarePotentialLicencing)
        {
            try
            {
                if (Licenses.IsSpLicenceValid(checkSoftwarePotentialLicencing))
                    startProtected();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Show(ex);
            }
        }
    }
}
