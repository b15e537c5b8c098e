/*
 * Exercises the launcher, the licence registration dialog and the settings dialog, which keep
 * their values under the current user's Software\SANET registry key. The tests read and write that
 * shared key, and the assembly attribute turns off parallel test runs for the whole test project.
 * Each test builds a form without showing it, drives its private handlers through Ui, then checks
 * the registry or a newly built form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using SNAP_WIN;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LauncherTests
{
    [Fact]
    public void LauncherShowsExpiredLicenceAndDisablesTools()
    {
        using (var launcher = new frmSANET())
        {
            // The form is never shown, so its Activated step is called directly before the label
            // and buttons are read.
            Ui.Activate(launcher);

            Assert.Equal("This license expired.", Ui.Get<Label>(launcher, "lblLicenseInfo").Text);
            Assert.False(Ui.Get<Button>(launcher, "btnVoronoi").Enabled);
            Assert.False(Ui.Get<Button>(launcher, "btnNetwork").Enabled);
            Assert.False(Ui.Get<Button>(launcher, "btnSetting").Enabled);
            Assert.True(Ui.Get<Button>(launcher, "btnRegister").Enabled);
            Assert.True(Ui.Get<Button>(launcher, "btnEXIT").Enabled);
        }
    }

    [Fact]
    public void RegisterStoresTheKeyAndTheLauncherRereadsIt()
    {
        // A fresh key on each run, so a value left in the registry by an earlier run cannot pass
        // the check.
        string key = "KEY-" + Guid.NewGuid().ToString("N");
        using (var register = new frmSetLicense())
        {
            Ui.Get<TextBox>(register, "txtLicenseKey").Text = key;
            Ui.Click(register, "btnOK_Click");
        }
        using (var reg = Registry.CurrentUser.OpenSubKey(@"Software\SANET"))
        {
            Assert.Equal(key, (string)reg.GetValue("LICENSE_KEY"));
        }

        using (var launcher = new frmSANET())
        {
            Ui.Activate(launcher);
            Assert.Equal(key, launcher.pvLicenseKey);
            Assert.Equal("This license expired.", Ui.Get<Label>(launcher, "lblLicenseInfo").Text);
        }
    }

    [Fact]
    public void SettingShowsSavesAndRestoresTheStoredValues()
    {
        string folder = "\\tmp\\snap_setting_" + Guid.NewGuid().ToString("N");
        string oldFolder;
        using (var setting = new frmSetting())
        {
            // The current default folder is kept so it can be written back at the end, since the
            // test changes the real user setting.
            oldFolder = Ui.Get<TextBox>(setting, "txtDefaultPath").Text;
        }
        using (var setting = new frmSetting())
        {
            Ui.Get<TextBox>(setting, "txtDefaultPath").Text = folder;
            Ui.Get<TextBox>(setting, "txtRScriptsPath").Text = folder + "\\R";
            Ui.Get<TextBox>(setting, "txtVertexTolerance").Text = "0.5";
            Ui.Click(setting, "btnOK_Click");
        }
        using (var setting = new frmSetting())
        {
            Assert.Equal(folder, Ui.Get<TextBox>(setting, "txtDefaultPath").Text);
            Assert.Equal(folder + "\\R", Ui.Get<TextBox>(setting, "txtRScriptsPath").Text);
            Assert.Equal("0.5", Ui.Get<TextBox>(setting, "txtVertexTolerance").Text);

            // OK stored 0.5, so the registry check below passes only if the default button itself
            // writes 0.00001.
            Ui.Click(setting, "btnDefaultTolerance_Click");
            Assert.Equal("0.00001", Ui.Get<TextBox>(setting, "txtVertexTolerance").Text);
        }
        using (var reg = Registry.CurrentUser.OpenSubKey(@"Software\SANET"))
        {
            Assert.Equal("0.00001", (string)reg.GetValue("VertexTolerance"));
        }
        using (var reg = Registry.CurrentUser.CreateSubKey(@"Software\SANET"))
        {
            reg.SetValue("DefaultPath", oldFolder);
        }
    }
}
