// Replacement of the maker's licensing library (LorsaRix.Licensing), which is not to be had.
// The trial is real: the first start of a product code is recorded on this machine, in the
// user's application-data folder, and the trial runs for TrialDays days from then. No key is
// ever accepted: the licence server that would check one is a stand-in that refuses every key.
using System;
using System.Globalization;
using System.IO;

namespace LorsaRix.Licensing
{
    public class LicensingLibrary
    {
        string _productCode;
        string _licenseKey;
        string _licensedTo;

        public LicensingLibrary(string productCode, string productName, string webSite, string licenseKey, string licensedTo)
        {
            _productCode = productCode;
            _licenseKey = licenseKey;
            _licensedTo = licensedTo;
            TrialDays = 0;
            AdditionalInfo = string.Empty;
        }

        public int TrialDays { get; set; }

        public bool LicensedUser { get; private set; }

        public string AdditionalInfo { get; private set; }

        /// <summary>
        /// True while the product is licensed or its trial runs. A missing record is the first
        /// start and is written now; a record that cannot be read, or dated in the future, counts
        /// as an expired trial.
        /// </summary>
        public bool CheckLicense()
        {
            LicensedUser = _licenseKey != string.Empty && LicenseServer.Activate(_productCode, _licenseKey, _licensedTo);
            if (LicensedUser)
            {
                AdditionalInfo = "Licensed to " + _licensedTo;
                return true;
            }

            int daysLeft = 0;
            try
            {
                string record = TrialRecordPath();
                DateTime firstStart = DateTime.UtcNow.Date;
                if (File.Exists(record))
                {
                    firstStart = DateTime.ParseExact(File.ReadAllText(record).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                }
                else
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(record));
                    File.WriteAllText(record, firstStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                }
                int used = (int)(DateTime.UtcNow.Date - firstStart).TotalDays;
                if (used >= 0)
                {
                    daysLeft = TrialDays - used;
                }
            }
            catch
            {
                daysLeft = 0;
            }

            AdditionalInfo = daysLeft > 0
                ? "Trial version: " + daysLeft + " day(s) of " + TrialDays + " left"
                : "Trial period has expired";
            return daysLeft > 0;
        }

        /// <summary>
        /// Hands the key to the licence server; true only where it accepts the key.
        /// </summary>
        public bool Register(string licenseKey)
        {
            LicensedUser = LicenseServer.Activate(_productCode, licenseKey, _licensedTo);
            return LicensedUser;
        }

        string TrialRecordPath()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(Path.Combine(appData, "LorsaRix"), _productCode + ".trial");
        }
    }
}
