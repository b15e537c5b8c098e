/*
 * Keeps the application's folder paths, vertex tolerance, language name and license key as values
 * under one subkey of HKEY_CURRENT_USER. A caller opens the key with OpenSubKey, reads or writes
 * through the Get and Set methods, then closes it with CloseSubKey, and every Get and Set goes
 * through the single pvRegKey handle. The folder getters and the tolerance getter write a default
 * back to the registry when the value is missing, so the next read finds it stored. Writers catch
 * every exception and report it only as a false return.
 */
using System;

using Microsoft.Win32;

namespace SNAP_WIN
{
    class PSControlRegister
    {
        /// <summary>
        /// Subkey path relative to HKEY_CURRENT_USER; all value names below are stored directly
        /// under it.
        /// </summary>
        private const string pvSubKey = @"Software\SANET";

        private const string DEFAULT_PATH = "DefaultPath";
        private const string LICENSE_KEY = "LICENSE_KEY";
        private const string DEFAULT_RSCRIPTS_PATH = "RScriptsPath";
        private const string LANGUAGE = "Language";

        private const string VERTEX_TOLERANCE = "VertexTolerance";
        /// <summary>
        /// Kept as text and parsed on use, so GetVertexTolerance and SetDefaultVertexTolerance
        /// share one default.
        /// </summary>
        private const string DEFAULT_TOLERANCE = "0.00001";

        /// <summary>
        /// Null until OpenSubKey runs, so every other member that touches it needs OpenSubKey
        /// called first.
        /// </summary>
        private Microsoft.Win32.RegistryKey pvRegKey;

        private string pvDefaultPath;
        private string pvRScriptsPath;
        private string pvLanguage;
        private string pvLicenseKey;

        private double pvVertexTolerance;

        /// <summary>
        /// 使用するレジストリをオープンする
        /// </summary>
        public void OpenSubKey()
        {
            // CreateSubKey opens the key if it exists or creates it, and returns it writable,
            // which the Set methods need.
            pvRegKey = Registry.CurrentUser.CreateSubKey(pvSubKey);
        }

        /// <summary>
        /// 使用したレジストリを閉じる
        /// </summary>
        public void CloseSubKey()
        {
            // Must be the last call, because the Get and Set methods after it would use a closed
            // handle.
            pvRegKey.Close();
        }

        /// <summary>
        /// 初期フォルダを設定する
        /// </summary>
        /// <param name="DefaultPath"></param>
        public void SetDefaultPath(string DefaultPath)
        {
            // Only updates the field; nothing reaches the registry until SetDefaultKey is called.
            pvDefaultPath = DefaultPath;
        }

        #region レジストリに保存された初期フォルダを取得する
        /// <summary>
        /// レジストリに保存された初期フォルダを取得する
        /// </summary>
        /// <returns>初期フォルダ</returns>
        public string GetDefaultKey()
        {
            // The cast assumes the value was stored as a string; a value of another registry type
            // makes the cast throw.
            pvDefaultPath = (string)pvRegKey.GetValue(DEFAULT_PATH);
            if (pvDefaultPath == null)
            {
                pvDefaultPath =
                    System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                // The write result is ignored, so the Documents folder is still returned even if
                // saving it fails.
                SetDefaultKey();
            }

            return pvDefaultPath;
        }
        #endregion

        #region レジストリに初期フォルダを保存する
        /// <summary>
        /// レジストリに初期フォルダを保存する
        /// </summary>
        /// <returns>TRUE or FALSE</returns>
        public Boolean SetDefaultKey()
        {
            Boolean lpobjResult = true;
            try
            {
                // Writes the cached field, so SetDefaultPath or GetDefaultKey must have filled it.
                pvRegKey.SetValue(DEFAULT_PATH, pvDefaultPath);
            }
            catch
            {
                lpobjResult = false;
            }

            return lpobjResult;
        }
        #endregion

        /// <summary>
        /// Rスクリプトのフォルダを設定する
        /// </summary>
        /// <param name="RScriptsPath"></param>
        public void SetRScriptsPath(string RScriptsPath)
        {
            pvRScriptsPath = RScriptsPath;
        }
       
        #region レジストリに保存されたRスクリプトのフォルダを取得する
        /// <summary>
        /// レジストリに保存されたRスクリプトのフォルダを取得する
        /// </summary>
        /// <returns>Rスクリプトのフォルダ</returns>
        public string GetRScriptsKey()
        {
            pvRScriptsPath = (string)pvRegKey.GetValue(DEFAULT_RSCRIPTS_PATH);
            if (pvRScriptsPath == null)
            {
                pvRScriptsPath =
                    System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                // Same fallback as the default folder: a missing value becomes the Documents
                // folder and is written back once.
                SetRScriptsKey();
            }

            return pvRScriptsPath;
        }
        #endregion

        #region レジストリにRスクリプトのフォルダを保存する
        /// <summary>
        /// レジストリにRスクリプトのフォルダを保存する
        /// </summary>
        /// <returns>TRUE or FALSE</returns>
        public Boolean SetRScriptsKey()
        {
            Boolean lpobjResult = true;
            try
            {
                pvRegKey.SetValue(DEFAULT_RSCRIPTS_PATH, pvRScriptsPath);
            }
            catch
            {
                lpobjResult = false;
            }

            return lpobjResult;
        }
        #endregion

        /// <summary>
        /// 言語を取得する
        /// </summary>
        /// <returns></returns>
        public string GetLanguageName()
        {
            // No default is written here; a missing value comes back as null.
            pvLanguage = (string)pvRegKey.GetValue(LANGUAGE);

            return pvLanguage;
        }

        #region レジストリより許容誤差を取得する
        /// <summary>
        /// レジストリより許容誤差を取得する
        /// </summary>
        /// <returns>許容誤差</returns>
        public double GetVertexTolerance()
        {
            string lpstrVertexTolerance = (string)pvRegKey.GetValue(VERTEX_TOLERANCE);

            if (lpstrVertexTolerance == null)
            {
                pvVertexTolerance = double.Parse(DEFAULT_TOLERANCE);
                SetVertexTolerance(pvVertexTolerance);
            }
            else
            {
                // Parses with the current culture, the same one SetVertexTolerance formats with; a
                // stored value that is not a number makes double.Parse throw.
                pvVertexTolerance = double.Parse(lpstrVertexTolerance);
            }

            return pvVertexTolerance;
        }
        #endregion

        #region レジストリに許容誤差を保存する
        /// <summary>
        /// レジストリに許容誤差を保存する
        /// </summary>
        /// <param name="VertexTolerance">許容誤差</param>
        /// <returns>TRUE or FALSE</returns>
        public Boolean SetVertexTolerance(double VertexTolerance)
        {
            Boolean lpobjResult = true;
            try
            {
                // The format keeps at most twelve decimals with no exponent: 0.00001 is stored as
                // "0.00001", while 1e-13 rounds to "0".
                pvRegKey.SetValue(VERTEX_TOLERANCE, VertexTolerance.ToString("0.############"));
            }
            catch
            {
                lpobjResult = false;
            }

            return lpobjResult;
        }
        #endregion

        #region レジストリに許容誤差の初期値を保存する
        /// <summary>
        /// レジストリに許容誤差の初期値を保存する
        /// </summary>
        /// <returns>TRUE or FALSE</returns>
        public Boolean SetDefaultVertexTolerance()
        {
            return SetVertexTolerance(double.Parse(DEFAULT_TOLERANCE));
        }
        #endregion
        /// <summary>
        /// レジストリよりライセンスキーを取得する
        /// </summary>
        /// <returns>LicenseKey</returns>
        public string GetLicenseKey()
        {
            // Returns null when no key has been saved.
            pvLicenseKey = (string)pvRegKey.GetValue(LICENSE_KEY);

            return pvLicenseKey;
        }
        /// <summary>
        /// レジストリにライセンスキーを保存する
        /// </summary>
        /// <param name="LicenseKey"></param>
        /// <returns></returns>
        public Boolean SetLicenseKey(string LicenseKey)
        {
            Boolean lpobjResult = true;
            try
            {
                pvRegKey.SetValue(LICENSE_KEY, LicenseKey);
            }
            catch
            {
                lpobjResult = false;
            }

            return lpobjResult;
        }
        
    }
}
